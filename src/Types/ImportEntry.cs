/*
 * Implements the request handler interface with an empty Handle, so the call changes nothing.
 */
namespace MySql.Data.Types
{
    public class ImportEntry : IStorageBufferBuffered
    {
        public void Handle(MySql.Data.MySqlClient.Properties.ViewMethod session, MySql.Data.MySqlClient.Properties.NumberEventHost request)
        {
        }
    }
}
