namespace MySql.Data.Types
{
    public class PolicyArgs : IStorageBufferBuffered
    {
        public void Handle(MySql.Data.MySqlClient.Properties.ViewMethod session, MySql.Data.MySqlClient.Properties.NumberEventHost request)
        {
            // Sends the user the packet built by Navigator.SerializeRoomList with the fixed argument -3.
            session.Send(MySql.Data.MySqlClient.FlagsIntroducedNavigator.Game.Navigator.SerializeRoomList(session, -3));
        }
    }
}
