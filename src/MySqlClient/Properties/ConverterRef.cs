using MySql.Data.Common;

namespace MySql.Data.MySqlClient.Properties
{
    public class ConverterRef : MySql.Data.Types.IStorageBufferBuffered
    {
        public void Handle(ViewMethod session, NumberEventHost request)
        {
            // Stores the value read from the request, then calls Prepare on the session's RoomEntry
            // member.
            session.User.TargetRoomId = (uint)request.ReadInt();
            session.RoomEntry.Prepare();
        }
    }
}
