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
	}
}
