/*
 * Implements the request handler interface with an empty Handle, so a request reaches it and
 * nothing is read or sent.
 */
using MySql.Data.Types;

namespace MySql.Data.MySqlClient
{
    public class SaveSet : IStorageBufferBuffered
    {
        public void Handle(MySql.Data.MySqlClient.Properties.ViewMethod session, MySql.Data.MySqlClient.Properties.NumberEventHost request)
        {
            
        }
    }
    
}
