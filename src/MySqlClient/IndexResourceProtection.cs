/*
 * Request handler whose Handle reads nothing from the request and sends no reply.
 */
using MySql.Data.MySqlClient.Properties;
using MySql.Data.Types;

namespace MySql.Data.MySqlClient
{
	public class IndexResourceProtection : IStorageBufferBuffered
	{
		public void Handle(ViewMethod session, NumberEventHost request)
		{
		}

		public IndexResourceProtection()
		{
		}
	}
}
