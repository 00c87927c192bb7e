/*
 * Sends a user who holds a given right the moderation view of a room, but only if that room
 * exists.
 */
namespace MySql.Data.Types
{
    public class ManagementSoapStrip : IStorageBufferBuffered
    {
        public void Handle(MySql.Data.MySqlClient.Properties.ViewMethod session, MySql.Data.MySqlClient.Properties.NumberEventHost request)
        {
            if (session.User.HasRight(EventThread.Read))
            {
                // Skips the first integer of the request so the next read returns the room id.
                request.ReadInt();
                uint roomId = (uint)request.ReadInt();

                if (MySql.Data.MySqlClient.FlagsIntroducedNavigator.Game.Rooms.GetRoom(roomId) != null)
                {
                    session.Send(MySql.Data.MySqlClient.FlagsIntroducedNavigator.Game.Moderation.SerializeRoom(roomId));
                }
            }
        }
    }
}
