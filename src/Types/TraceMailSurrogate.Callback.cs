namespace MySql.Data.Types
{
    using MySql.Data.MySqlClient;
    using MySql.Data.MySqlClient.Properties;
    using MySql.Data.Types;

    public partial class TraceMailSurrogate
    {
        public void Callback()
        {
            throw new global::System.NotImplementedException();
        }
    }
}
