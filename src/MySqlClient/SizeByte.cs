using System;

namespace MySql.Data.MySqlClient
{
    public class SizeByte : MySql.Data.Types.IStorageBufferBuffered
    {
        public void Handle(MySql.Data.MySqlClient.Properties.ViewMethod session, MySql.Data.MySqlClient.Properties.NumberEventHost request)
        {
            MySql.Data.Types.RightHandle room = FlagsIntroducedNavigator.Game.Rooms.GetRoom(session.User.RoomId);
            // Rooms of type Web take no part in this activity.
            if (room == null || room.Type == MySql.Data.Types.LongData.Web)
            {
                return;
            }

            MySql.Data.Types.TraceMailSurrogate trade = room.GetTrade(session.User.Id);
            if (trade == null)
            {
                return;
            }

            // The user's Id picks both the trade and the side within it.
            uint userId = session.User.Id;
            MySql.Data.Types.GenericView side = trade.GetSide(userId);
            // Acts only while Stage is 1 and AllAccepted() is false; otherwise the state is left
            // untouched.
            if (side == null || trade.Stage != 1 || trade.AllAccepted())
            {
                return;
            }

            // The flag is cleared before the broadcast so the packet matches the stored state.
            side.Accepted = false;

            MySql.Data.MySqlClient.Properties.EnumSmtp packet = new MySql.Data.MySqlClient.Properties.EnumSmtp(109u);
            AppendEncodedInt(packet, (int)userId);
            packet.AppendBoolean(false);
            // Sent through the trade rather than to one user, so everyone it covers sees the
            // change.
            trade.SendToAll(packet);
        }

        /// <summary>
        /// Same encoding as the other handlers: the byte count and sign are in the first byte.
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
