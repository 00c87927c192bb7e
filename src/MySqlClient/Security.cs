/*
 * Handles its request by doing nothing, leaving the request body unread.
 */
using MySql.Data.Types;
using MySql.Data.MySqlClient.Properties;

namespace MySql.Data.MySqlClient
{
    public class Security : IStorageBufferBuffered
    {
        public void Handle(ViewMethod session, NumberEventHost request)
        {
        }
    }
}
