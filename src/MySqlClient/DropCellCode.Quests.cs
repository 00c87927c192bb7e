namespace MySql.Data.MySqlClient
{
    using MySql.Data.MySqlClient;
    using MySql.Data.MySqlClient.Properties;
    using MySql.Data.Types;

    public partial class DropCellCode
    {
        public void Onresize(uint quest, ViewMethod session)
        {
            throw new global::System.NotImplementedException();
        }

        public void Column(ViewMethod session, EnumSmtp message)
        {
            throw new global::System.NotImplementedException();
        }
    }
}
