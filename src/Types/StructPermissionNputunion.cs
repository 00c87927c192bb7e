/*
 * Removes a list of friends for the requesting user. For each id read from the request, it runs
 * two database statements with both user ids bound, drops the friend from the user's messenger,
 * and drops the user from the friend's messenger when that friend is online. Nothing happens
 * without a messenger, and a count of zero or less skips the loop.
 */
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
                PolicyServicesMapping messenger = session.User.Messenger;
                uint friendId = (uint)request.ReadInt();

                // Each friend gets its own connection, disposed before the in-memory lists change.
                // If a statement throws, that friend's in-memory removal is skipped and the loop
                // stops.
                MySql.Data.MySqlClient.Properties.LinkEqual db = new MySql.Data.MySqlClient.Properties.LinkEqual(MySql.Data.MySqlClient.FlagsIntroducedNavigator.Database);
                try
                {
                    db.Command.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter(MySql.Data.MySqlClient.Properties.ContextTypeEntry.TabDelegate, friendId));
                    db.Command.Parameters.Add(new
                    MySql.Data.MySqlClient.MySqlParameter(MySql.Data.MySqlClient.Properties.SetDes.Typeflag, messenger.UserId));

                    db.Execute(MySql.Data.MySqlClient.Properties.SslTypeFlags.Parameter);

                    db.Execute(TypeAttribute.ClassMiddle);
                }
                finally
                {
                    if (db != null) db.Dispose();
                }

                messenger.RemoveFriend(friendId);

                MySql.Data.MySqlClient.Properties.ViewMethod friend = MySql.Data.MySqlClient.FlagsIntroducedNavigator.Game.Sessions.GetByUserId(friendId);
                // An offline friend, or one without a messenger, is only updated in the database.
                if (friend != null && friend.User.Messenger != null)
                {
                    friend.User.Messenger.RemoveFriend(messenger.UserId);
                }
            }
        }
    }
}
