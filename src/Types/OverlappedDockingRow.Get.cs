namespace MySql.Data.Types
{
    using MySql.Data.MySqlClient;
    using MySql.Data.MySqlClient.Properties;

    public partial class OverlappedDockingRow
    {
        public void Get(ViewMethod session, NumberEventHost message)
        {
            throw new global::System.NotImplementedException();
        }
    }
}
