using System;

namespace MySql.Data.MySqlClient
{
    public class ContextDomStrong : MySql.Data.Types.IStorageBufferBuffered
	{
        public void Handle(MySql.Data.MySqlClient.Properties.ViewMethod session, MySql.Data.MySqlClient.Properties.NumberEventHost request)
        {
            uint targetId = (uint)request.ReadInt();
            MySql.Data.MySqlClient.Properties.ViewMethod target = FlagsIntroducedNavigator.Game.Sessions.GetByUserId(targetId);
            // Stops when the target is not online or is not in a room, since a RoomId of 0 means no
            // room.
            if (target == null || target.User == null || target.User.RoomId < 1u)
            {
                return;
            }

            MySql.Data.Types.RightHandle room = FlagsIntroducedNavigator.Game.Rooms.GetRoom(target.User.RoomId);
            // Stops when the target's room is the one the sender is already in.
            if (room == null || ReferenceEquals(room, session.User.GetRoom()))
            {
                return;
            }

            // The packet goes to the sender, who follows, carrying whether the room is Web and its
            // id.
            MySql.Data.MySqlClient.Properties.EnumSmtp packet = new MySql.Data.MySqlClient.Properties.EnumSmtp(286u);
            packet.AppendBoolean(room.Type == MySql.Data.Types.LongData.Web);
            AppendEncodedInt(packet, (int)room.Id);
            session.Send(packet);

            // The sender is moved only when the room is not Web; otherwise the sender's client
            // just receives the notice.
            if (room.Type != MySql.Data.Types.LongData.Web)
            {
                session.RoomEntry.Enter(room.Id, ArgsEnumerator.Builder);
            }
        }

        /// <summary>
        /// Same encoding as the other handlers; values up to 3 fit in one byte.
        /// </summary>
        private static void AppendEncodedInt(MySql.Data.MySqlClient.Properties.EnumSmtp packet, int value)
        {
            byte[] buffer = new byte[6];
            int position = 0;
            int count = 1;
            int negativeFlag = value < 0 ? 4 : 0;
            int remaining = Math.Abs(value);

            buffer[position++] = (byte)(0x40 + (remaining & 3));
            remaining >>= 2;
            while (remaining != 0)
            {
                count++;
                buffer[position++] = (byte)(0x40 + (remaining & 0x3F));
                remaining >>= 6;
            }
            buffer[0] |= (byte)((count << 3) | negativeFlag);

            byte[] encoded = new byte[count];
            Array.Copy(buffer, encoded, count);
            packet.AppendBytes(encoded);
        }
	}
}
