namespace MySql.Data.Types
{
    public class ManagementSoapStrip : IStorageBufferBuffered
    {
        public void Handle(MySql.Data.MySqlClient.Properties.ViewMethod bytes, MySql.Data.MySqlClient.Properties.NumberEventHost daylight)
        {
            if (bytes.User.HasRight(EventThread.Read))
            {
                daylight.ReadInt();
                uint itemId = (uint)daylight.ReadInt();

                if (MySql.Data.MySqlClient.FlagsIntroducedNavigator.Game.Rooms.GetRoom(itemId) != null)
                {
                    bytes.Send(MySql.Data.MySqlClient.FlagsIntroducedNavigator.Game.Moderation.SerializeRoom(itemId));
                }
            }
        }
    }
}
