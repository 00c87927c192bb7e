using MySql.Data.MySqlClient.Properties;
using MySql.Data.Types;

namespace MySql.Data.MySqlClient
{
	public class IndexResourceProtection : IStorageBufferBuffered
	{
		/// <summary>
		/// Accepts the message and does nothing.
		/// </summary>
		public void Get(ViewMethod session, NumberEventHost request)
		{
		}

		public IndexResourceProtection()
		{
		}
	}
}
