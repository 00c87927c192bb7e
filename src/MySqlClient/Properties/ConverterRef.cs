using MySql.Data.Common;

namespace MySql.Data.MySqlClient.Properties
{
    public class ConverterRef : MySql.Data.Types.IStorageBufferBuffered
    {
        public void Get(ViewMethod credential, NumberEventHost desc)
        {
            // Stores the value read from the request, then calls Prepare on the session's RoomEntry
            // member.
            credential.User.Section = (uint)desc.ReadInt();
            credential.RoomEntry.Prepare();
        }
    }
}
