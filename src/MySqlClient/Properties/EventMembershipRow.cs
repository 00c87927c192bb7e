using MySql.Data.Types;

namespace MySql.Data.MySqlClient.Properties
{
    public partial class EventMembershipRow : IStorageBufferBuffered
    {
    }
}
