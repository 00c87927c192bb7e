namespace MySql.Data.Types
{
    public class ManagementSoapStrip : IStorageBufferBuffered
    {
        public void Get(MySql.Data.MySqlClient.Properties.ViewMethod bytes, MySql.Data.MySqlClient.Properties.NumberEventHost daylight)
        {
            if (bytes.User.Layout(EventThread.Read))
            {
                daylight.ReadInt();
                uint itemId = (uint)daylight.ReadInt();

                if (MySql.Data.MySqlClient.FlagsIntroducedNavigator.Game.Set.GetRoom(itemId) != null)
                {
                    bytes.Send(MySql.Data.MySqlClient.FlagsIntroducedNavigator.Game.Oper.Internal(itemId));
                }
            }
        }
    }
}
