namespace MySql.Data.Types
{
    public class ImportEntry : IStorageBufferBuffered
    {
        public void Handle(MySql.Data.MySqlClient.Properties.ViewMethod dst, MySql.Data.MySqlClient.Properties.NumberEventHost enalbe)
        {
        }
    }
}
