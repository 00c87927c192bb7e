namespace MySql.Data.MySqlClient.Properties
{
    using MySql.Data.MySqlClient;
    using MySql.Data.MySqlClient.Properties;
    using MySql.Data.Types;

    public partial class NmlistviewType
    {
        public void Get(ViewMethod session, uint achievement, int level)
        {
            throw new global::System.NotImplementedException();
        }

        public static EnumSmtp GetName(ViewMethod session)
        {
            throw new global::System.NotImplementedException();
        }
    }
}
