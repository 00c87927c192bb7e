/*
 * Reads a count and then that many type ids from src. For each id, it runs two statements with the
 * id and the mapping's Not value as parameters, then records the id in dst's Preference mapping.
 * When the object found for the id has its own Preference, Not is recorded there too.
 */
using System;

namespace MySql.Data.Types
{
    public class StructPermissionNputunion : IStorageBufferBuffered
    {
        public void Get(MySql.Data.MySqlClient.Properties.ViewMethod dst, MySql.Data.MySqlClient.Properties.NumberEventHost src)
        {
            // Without a Preference on dst, nothing is read from src, not even the count.
            if (((TraceFromDrop)dst.Ignore).Preference == null)
            {
                return;
            }

            // A count of zero or less reads no ids and changes nothing.
            int count = src.Binding();

            for (int i = 0; i < count; i++)
            {
                PolicyServicesMapping mapping = ((TraceFromDrop)dst.Ignore).Preference;
                uint type = (uint)src.Binding();

                // Each id gets its own LinkEqual, which is disposed in finally before either
                // mapping is changed.
                MySql.Data.MySqlClient.Properties.LinkEqual database = new MySql.Data.MySqlClient.Properties.LinkEqual(MySql.Data.MySqlClient.FlagsIntroducedNavigator.System);
                try
                {
                    database.Shadow.Header.Add(new MySql.Data.MySqlClient.MySqlParameter(MySql.Data.MySqlClient.Properties.ContextTypeEntry.TabDelegate, type as object));
                    database.Shadow.Header.Add(new
                    MySql.Data.MySqlClient.MySqlParameter(MySql.Data.MySqlClient.Properties.SetDes.Typeflag, mapping.Not as object));

                    database.Get(MySql.Data.MySqlClient.Properties.SslTypeFlags.Parameter);

                    database.Get(TypeAttribute.ClassMiddle);
                }
                finally
                {
                    if (database != null) ((IDisposable)database).Dispose();
                }

                mapping.Create(type);

                // A target with no Preference is left as it is; only dst's mapping gets the id.
                MySql.Data.MySqlClient.Properties.ViewMethod target = (MySql.Data.MySqlClient.Properties.ViewMethod)((MySql.Data.MySqlClient.Properties.MagelistdrawparamsConverterControl)MySql.Data.MySqlClient.FlagsIntroducedNavigator.Owner).Varflag.Gdip(type);
                if (target != null && ((TraceFromDrop)target.Ignore).Preference != null)
                {
                    ((TraceFromDrop)target.Ignore).Preference.Create(mapping.Not);
                }
            }
        }
    }
}
