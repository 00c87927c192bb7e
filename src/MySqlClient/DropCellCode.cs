using MySql.Data.Types;
using System;
using System.Collections.Generic;

namespace MySql.Data.MySqlClient
{
    public partial class DropCellCode
    {
        public List<AccessibleKey> Quests = new List<AccessibleKey>();

        public void AddProgress(uint questId, Properties.ViewMethod session)
        {
            session.User.QuestProgress++;
            using (var query = new Properties.LinkEqual(FlagsIntroducedNavigator.Database))
            {
                query.Execute(string.Concat(Properties.ConverterRequestProvider.Leading, session.User.Id, DataParameter.Link));
            }
            FlagsIntroducedNavigator.Game.Quests.Advance(questId, session);
        }

        public int CountInCategory(string category)
        {
            // Counts every entry whose Category matches, so duplicates are each counted. An empty
            // list gives 0.
            int count = 0;
            foreach (var quest in Quests)
            {
                if (quest.Category == category)
                {
                    count++;
                }
            }
            return count;
        }

        public uint GetQuestId(int index, string category)
        {
            foreach (var quest in Quests)
            {
                // SeriesNumber is compared one-based against the zero-based index argument.
                if (quest.Category == category && quest.SeriesNumber == (index + 1))
                {
                    return quest.Id;
                }
            }
            // 0 means no match, which cannot be told apart from a real Id of 0.
            return 0;
        }

        public Properties.EnumSmtp SerializeQuestList(Properties.ViewMethod session)
        {
            Properties.EnumSmtp message = new Properties.EnumSmtp(800);
            // The order of these writes is the message layout: the value 4, the SerializeCategories output,
            // then 1.
            message.AppendBytes(WireEncoding.EncodeInt(4));

            SerializeCategories(session, message);

            message.AppendBytes(WireEncoding.EncodeInt(1));

            return message;
        }

        public AccessibleKey GetQuest(uint id)
        {
            // Returns the first entry with that Id, or null if there is none.
            foreach (var quest in Quests)
            {
                if (quest.Id == id)
                {
                    return quest;
                }
            }

            return null;
        }
    }

    internal static class WireEncoding
    {
        public static byte[] EncodeInt(int value)
        {
            // Six bytes is enough for any int: 2 bits in the first byte plus five 6-bit groups
            // covers all 31 magnitude bits.
            byte[] buffer = new byte[6];
            int position = 0;
            int length = 1;
            // The sign travels as bit value 4 of the first byte. Math.Abs throws OverflowException
            // for int.MinValue.
            int sign = value < 0 ? 4 : 0;
            int rest = Math.Abs(value);
            // The first byte carries only the low 2 bits of the magnitude, offset into the
            // printable range starting at 64.
            buffer[position++] = (byte)(64 + (rest & 3));
            // Each later byte carries the next 6 bits. The loop stops once no bits remain, so 0
            // encodes as a single byte.
            for (rest >>= 2; rest != 0; rest >>= 6)
            {
                length++;
                buffer[position++] = (byte)(64 + (rest & 63));
            }
            // The byte count (1 to 6) is stored in bits 3 to 5 of the first byte. For example, 5
            // gives 65 then 65, and the first byte becomes 65|16 = 81, so the result is {81, 65}.
            buffer[0] = (byte)(buffer[0] | length << 3 | sign);
            byte[] result = new byte[length];
            Array.Copy(buffer, result, length);
            return result;
        }
    }
}
