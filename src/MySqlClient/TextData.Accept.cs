namespace MySql.Data.MySqlClient
{
    using MySql.Data.MySqlClient;
    using MySql.Data.MySqlClient.Properties;
    using MySql.Data.Types;

    public partial class TextData
    {
        public void Looping(global::System.IAsyncResult result)
        {
            throw new global::System.NotImplementedException();
        }
    }
}
