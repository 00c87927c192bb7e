using MySql.Data.MySqlClient.Properties;

namespace MySql.Data.Types
{
	public partial class OverlappedDockingRow : IStorageBufferBuffered
	{
	}
}
