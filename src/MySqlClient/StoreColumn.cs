/*
 * Passes one int read from the request to the user's Effects.Enable, with false as the second
 * argument.
 */
using MySql.Data.Types;
using MySql.Data.MySqlClient.Properties;
using MySql.Data.MySqlClient;

namespace MySql.Data.MySqlClient
{
    public class StoreColumn : IStorageBufferBuffered
    {
        public void Handle(ViewMethod session, NumberEventHost request) => session.User.Effects.Enable(request.ReadInt(), false);
    }
}
