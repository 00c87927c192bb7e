/*
 * Answers a request by sending the caller two packets built by its own messenger, without reading
 * the request body.
 */
using MySql.Data.Types;

namespace MySql.Data.MySqlClient
{
	public class InfoField : IStorageBufferBuffered
	{
		public InfoField()
		{
		}

		public void Handle(MySql.Data.MySqlClient.Properties.ViewMethod session, MySql.Data.MySqlClient.Properties.NumberEventHost request)
		{
			// The messenger: the friends (12), then the friend requests (314).
			session.Send(session.User.Messenger.SerializeFriends());
			session.Send(session.User.Messenger.SerializeRequests());
		}
	}
}
