/*
 * Accepts a request and does nothing: nothing is read and no reply is sent.
 */
using MySql.Data.MySqlClient.Properties;

namespace MySql.Data.Types
{
    public class Message : IStorageBufferBuffered
    {
        #region IStorageBufferBuffered Members

        public void Handle(ViewMethod session, NumberEventHost request)
        {
        }

        #endregion
    }
}
