using MySql.Data.Types;

namespace MySql.Data.MySqlClient
{
	public class InfoField : IStorageBufferBuffered
	{
		/// <summary>
		/// Has no Get body of its own in this class.
		/// </summary>
		public InfoField()
		{
		}

		public void Get(MySql.Data.MySqlClient.Properties.ViewMethod session, MySql.Data.MySqlClient.Properties.NumberEventHost message)
		{
			throw new global::System.NotImplementedException();
		}
	}
}
