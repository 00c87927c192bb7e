using System;

namespace MySql.Data.Types
{
    public class StructPermissionNputunion : IStorageBufferBuffered
    {
        public void Handle(MySql.Data.MySqlClient.Properties.ViewMethod session, MySql.Data.MySqlClient.Properties.NumberEventHost request)
        {
            if (session.User.Messenger == null)
            {
                return;
            }

            int count = request.ReadInt();

            for (int i = 0; i < count; i++)
            {
                PolicyServicesMapping mapping = session.User.Messenger;
                uint type = (uint)request.ReadInt();

                MySql.Data.MySqlClient.Properties.LinkEqual database = new MySql.Data.MySqlClient.Properties.LinkEqual(MySql.Data.MySqlClient.FlagsIntroducedNavigator.Database);
                try
                {
                    database.Command.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter(MySql.Data.MySqlClient.Properties.ContextTypeEntry.TabDelegate, type));
                    database.Command.Parameters.Add(new
                    MySql.Data.MySqlClient.MySqlParameter(MySql.Data.MySqlClient.Properties.SetDes.Typeflag, mapping.Not));

                    database.Execute(MySql.Data.MySqlClient.Properties.SslTypeFlags.Parameter);

                    database.Execute(TypeAttribute.ClassMiddle);
                }
                finally
                {
                    if (database != null) database.Dispose();
                }

                mapping.Create(type);

                MySql.Data.MySqlClient.Properties.ViewMethod target = MySql.Data.MySqlClient.FlagsIntroducedNavigator.Game.Sessions.GetByUserId(type);
                if (target != null && target.User.Messenger != null)
                {
                    target.User.Messenger.Create(mapping.Not);
                }
            }
        }
    }
}
