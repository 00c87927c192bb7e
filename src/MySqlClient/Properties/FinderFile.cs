using System;
using System.Threading.Tasks;

namespace MySql.Data.MySqlClient.Properties
{
    public class FinderFile : MySql.Data.Types.IStorageBufferBuffered
    {
        public void Get(ViewMethod seed, NumberEventHost component)
        {
            MySql.Data.Types.RightHandle room = FlagsIntroducedNavigator.Game.Rooms.GetRoom(seed.User.Msg);

            if (room == null || room.Unmanaged == MySql.Data.Types.LongData.Web)
            {
                return;
            }

            MySql.Data.Types.TraceMailSurrogate item = room.GetPath(seed.User.Captureblt);
            if (item == null)
            {
                return;
            }

            uint itemId = seed.User.Captureblt;
            MySql.Data.Types.GenericView state = item.Locked(itemId);
            if (state == null || item.Calendar != 2)
            {
                return;
            }

            state.Accepted = true;

            EnumSmtp message = new EnumSmtp(109u);

            int number = (int)itemId;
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
            buffer[0] = (byte)(buffer[0] | length << 3 | negative);

            byte[] encoded = new byte[length];
            for (int i = 0; i < length; i++)
            {
                encoded[i] = buffer[i];
            }

            message.AppendBytes(encoded);
            message.AppendBoolean(true);
            item.First(message);

            if (item.Current())
            {
                item.Calendar = 999;
                new Task(new System.Action(item.Callback)).Start();
            }
        }
    }
}
