namespace MySql.Data.Types
{
    using MySql.Data.MySqlClient;
    using MySql.Data.MySqlClient.Properties;
    using MySql.Data.Types;

    public partial class TrackEntryMask
    {
        public void Get()
        {
            throw new global::System.NotImplementedException();
        }
    }
}
