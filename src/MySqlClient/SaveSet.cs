/*
 * SaveSet implements the interface's Get with an empty body, ignoring both arguments.
 */
using MySql.Data.Types;

namespace MySql.Data.MySqlClient
{
    public class SaveSet : IStorageBufferBuffered
    {
        public void Get(MySql.Data.MySqlClient.Properties.ViewMethod dst, MySql.Data.MySqlClient.Properties.NumberEventHost src)
        {
            
        }
    }
    
}
