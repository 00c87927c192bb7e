/*
 * Takes rights in the current room away from a list of users, if the requester holds rights there.
 * It reads a count and then that many user ids. For each id it removes the rights in memory,
 * updates the user's unit if one is present, sends the requester a packet and adds one part to a
 * shared query. The combined query runs once, after the loop.
 */
using System;
using System.Text;
using MySql.Data.Types;

namespace MySql.Data.MySqlClient.Properties {
    public class ArgsEvtInformation : IStorageBufferBuffered {
        public void Handle(ViewMethod session, NumberEventHost request) {
            RightHandle room = FlagsIntroducedNavigator.Game.Rooms.GetRoom(session.User.RoomId);
            if (room == null || !room.HasRights(session, true))
                return;
            StringBuilder query = new StringBuilder();
            // A count of zero or a negative count skips the loop, and the check after the loop
            // then skips the database call.
            int count = request.ReadInt();
            for (int i = 0; i < count; i++) {
                // The separator goes before every part except the first, so the parts join into a
                // single statement.
                if (i > 0) query.Append(SocketArgs.SelectedAuto);
                uint userId = (uint)request.ReadInt();
                room.Rights.Remove(userId);
                query.Append(string.Concat(EditorDebugIsolated.DefaultSection, room.Id, VariableStartModule.Always, userId, StreamClass.End));
                DataSafe unit = room.GetUnitByUserId(userId);
                // Only units whose field is null are updated and marked here.
                if (unit != null && unit.Bot == null) {
                    unit.GetSession().Send(new EnumSmtp(43u));
                    unit.RemoveStatus(NativeDataEnumerator.SetFired);
                    unit.NeedsUpdate = true;
                }
                // The requester gets this packet with the room id and user id for each id read,
                // even when that user has no unit in the room.
                EnumSmtp packet = new EnumSmtp(511u);
                packet.AppendBytes(EncodeInt((int)room.Id));
                packet.AppendBytes(EncodeInt((int)userId));
                session.Send(packet);
            }
            // With a count of zero, there is nothing to delete and no statement runs.
            if (count > 0)
                using (LinkEqual link = new LinkEqual(FlagsIntroducedNavigator.Database)) {
                    link.Execute(AssemblyInvalidCompressed.Line + query.ToString());
                }
        }
        /// <summary>
        /// Writes a variable-length integer. The first byte holds the low 2 bits, the length
        /// (shifted left by 3) and a sign flag of 4. Each later byte holds 6 more bits, and every
        /// byte starts from 64. For example, 5 becomes {81, 65}. int.MinValue makes Math.Abs throw
        /// OverflowException.
        /// </summary>
        private static byte[] EncodeInt(int value) {
            byte[] buffer = new byte[6];
            int position = 0;
            int length = 1;
            int negative = value < 0 ? 4 : 0;
            value = Math.Abs(value);
            buffer[position++] = (byte)(64 + (value & 3));
            for (value >>= 2; value != 0; value >>= 6) {
                length++;
                buffer[position++] = (byte)(64 + (value & 63));
            }
            buffer[0] = (byte)(buffer[0] | length << 3 | negative);
            byte[] result = new byte[length];
            Array.Copy(buffer, result, length);
            return result;
        }
    }
}
