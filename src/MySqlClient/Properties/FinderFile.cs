/*
 * Marks the requesting user's side of a room trade as accepted, tells every trader, and completes
 * the trade once all sides have accepted. Checks run from room to trade to side, and any missing
 * link ends the handler silently.
 */
using System;
using System.Threading.Tasks;

namespace MySql.Data.MySqlClient.Properties
{
    public class FinderFile : MySql.Data.Types.IStorageBufferBuffered
    {
        public void Handle(ViewMethod session, NumberEventHost request)
        {
            MySql.Data.Types.RightHandle room = FlagsIntroducedNavigator.Game.Rooms.GetRoom(session.User.RoomId);

            if (room == null || room.Type == MySql.Data.Types.LongData.Web)
            {
                return;
            }

            MySql.Data.Types.TraceMailSurrogate trade = room.GetTrade(session.User.Id);
            if (trade == null)
            {
                return;
            }

            uint userId = session.User.Id;
            MySql.Data.Types.GenericView side = trade.GetSide(userId);
            // Acceptance only counts at stage 2; once stage becomes 999 below, repeat requests
            // stop here.
            if (side == null || trade.Stage != 2)
            {
                return;
            }

            side.Accepted = true;

            EnumSmtp message = new EnumSmtp(109u);

            // Packs the id into bytes: the first byte is 64 plus the low two bits, and each
            // further byte is 64 plus the next six bits. For id 5, both bytes start as 65, and the
            // first becomes 65 | 2<<3 = 81.
            int number = (int)userId;
            byte[] buffer = new byte[6];
            int position = 0;
            int length = 1;
            int negative = number < 0 ? 4 : 0;
            int remaining = Math.Abs(number);
            buffer[position++] = (byte)(64 + (remaining & 3));
            for (remaining >>= 2; remaining != 0; remaining >>= 6)
            {
                length++;
                buffer[position++] = (byte)(64 + (remaining & 63));
            }
            // Adds the byte count in bits 3 to 5 and 4 for a negative value, so a reader can find
            // the sign and length from the first byte.
            buffer[0] = (byte)(buffer[0] | length << 3 | negative);

            // Keeps only the bytes that were written out of the six-byte scratch buffer.
            byte[] encoded = new byte[length];
            for (int i = 0; i < length; i++)
            {
                encoded[i] = buffer[i];
            }

            message.AppendBytes(encoded);
            message.AppendBoolean(true);
            trade.SendToAll(message);

            if (trade.AllAccepted())
            {
                // Changing the stage here, before the task starts, keeps later accept requests
                // from passing the stage check while completion runs.
                trade.Stage = 999;
                // Completion runs on its own task, so this handler returns without waiting for it.
                new Task(new System.Action(trade.Complete)).Start();
            }
        }
    }
}
