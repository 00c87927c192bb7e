/*
 * Handles a request by having the session's room entry join, and the request body is never read.
 */
using MySql.Data.MySqlClient.Properties;
using MySql.Data.Types;

namespace MySql.Data.MySqlClient {
    public class RequestOffset : IStorageBufferBuffered {
        public void Handle(ViewMethod session, NumberEventHost request) { (session).RoomEntry.Join(); }
    }
}
