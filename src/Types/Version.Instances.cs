namespace MySql.Data.Types
{
    using MySql.Data.MySqlClient;
    using MySql.Data.MySqlClient.Properties;
    using MySql.Data.Types;

    public partial class Version
    {
        public void Instances(ViewMethod session, int page, uint item, string extra, bool gift, string receiver, string message)
        {
            throw new global::System.NotImplementedException();
        }
    }
}
