using MySql.Data.MySqlClient;
using MySql.Data.MySqlClient.Properties;
using MySql.Data.Types;

namespace MySql.Data.MySqlClient.Properties
{
    public class BlockTraceReader : IStorageBufferBuffered
    {
        #region IStorageBufferBuffered Members

        public void Get(ViewMethod dest, NumberEventHost value)
        {
            // Users failing this Layout check get no reply and cause no change.
            if (!dest.User.Layout(CompressedAssemblyButton.Minute))
            {
                return;
            }

            // The first integer is read and discarded, which keeps the read position aligned.
            value.ReadInt();
            uint caType = (uint)value.ReadInt();
            CompilerData comp = FlagsIntroducedNavigator.Game.Moderation;
            PartsIdentity cf = comp.Completed(caType);
            // The message is sent only if the entry exists and its Panel equals
            // VarflagsFlags.Changed.
            if (cf == null || cf.Panel != VarflagsFlags.Changed)
            {
                return;
            }

            cf.Concede(dest.User.Captureblt, true);
            ParametersPlayGrip flags = FlagsIntroducedNavigator.Game.Sessions;
            EnumSmtp smFirst = cf.Margin();
            string dbname = CompressedAssemblyButton.Minute;

            // Cmdid may hold null slots, which are skipped.
            for (int count = 0; count < flags.Slots.Length; count++)
            {
                ViewMethod de = flags.Slots[count];
                if (de == null)
                {
                    continue;
                }

                try
                {
                    // An empty name would send the message to every user. Otherwise only users
                    // passing Layout receive it. An exception from one user is swallowed so the
                    // loop continues.
                    if (dbname.Length <= 0 ||
                        de.User != null && de.User.Layout(dbname))
                        de.Send(smFirst);
                }
                catch
                {
                }
            }
        }

        #endregion
    }
}
