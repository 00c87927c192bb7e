using MySql.Data.MySqlClient;
using MySql.Data.MySqlClient.Properties;
using MySql.Data.Types;

namespace MySql.Data.MySqlClient
{
    public class ProblemActionUsage : IStorageBufferBuffered
    {
        #region IStorageBufferBuffered Members

        /// <summary>
        /// The reply is whatever Inventory.SerializeItems() returns, and nothing is read from request.
        /// </summary>
        public void Handle(ViewMethod session, NumberEventHost request)
        {
            session.Send(session.User.Inventory.SerializeItems());
        }

        #endregion
    }
}
