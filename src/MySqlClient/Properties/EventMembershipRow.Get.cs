namespace MySql.Data.MySqlClient.Properties
{
    using MySql.Data.MySqlClient;
    using MySql.Data.MySqlClient.Properties;

    public partial class EventMembershipRow
    {
        public void Get(ViewMethod session, NumberEventHost message)
        {
            throw new global::System.NotImplementedException();
        }
    }
}
