namespace MySql.Data.Types
{
    public class PolicyArgs : IStorageBufferBuffered
    {
        public void Handle(MySql.Data.MySqlClient.Properties.ViewMethod str, MySql.Data.MySqlClient.Properties.NumberEventHost element)
        {
            // Sends the user the packet built by ValueMatch.Index with the fixed argument -3.
            str.Send(MySql.Data.MySqlClient.FlagsIntroducedNavigator.Game.Navigator.SerializeRoomList(str, -3));
        }
    }
}
