namespace MySql.Data.MySqlClient
{
    using MySql.Data.MySqlClient;
    using MySql.Data.MySqlClient.Properties;
    using MySql.Data.Types;

    public partial class First
    {
        public void Current()
        {
            throw new global::System.NotImplementedException();
        }
    }
}
