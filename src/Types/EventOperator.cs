/*
 * Answers a request naming a user in the caller's room with message 228, which holds that user's
 * Id, the worn badge count and each badge that has a positive slot. Each integer in the message is
 * written in the variable-length base-64 form that EncodeInt builds.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using MySql.Data.MySqlClient.Properties;
using MySql.Data.MySqlClient;

namespace MySql.Data.Types
{
    public class EventOperator : IStorageBufferBuffered
    {
        public void Handle(ViewMethod session, NumberEventHost request)
        {
            RightHandle room = FlagsIntroducedNavigator.Game.Rooms.GetRoom(session.User.RoomId);
            if (room == null)
            {
                return;
            }

            DataSafe target = room.GetUnitByUserId((uint)request.ReadInt());
            // Only a target with a null Bot and a non-null GetSession() gets a reply; any other
            // target is silently skipped.
            if (target != null && target.Bot == null && target.GetSession() != null)
            {
                EnumSmtp message = new EnumSmtp(228);
                message.AppendBytes(EncodeInt((int)target.GetSession().User.Id));
                message.AppendBytes(EncodeInt(target.GetSession().User.Badges.CountWorn()));
                List<BoxWeak> badges = target.GetSession().User.Badges.Badges;
                // Locking the badge list keeps it from changing during the loop, but only if code
                // that writes to the list takes the same lock.
                lock (badges)
                {
                    foreach (BoxWeak badge in badges)
                    {
                        // Entries with a Slot of zero or less are left out of the message.
                        if (badge.Slot > 0)
                        {
                            message.AppendBytes(EncodeInt(badge.Slot));
                            message.AppendRawText(badge.Code, FlagsIntroducedNavigator.Encoding);
                            // A byte 2 follows each badge code, marking where the code ends.
                            message.Body.Add(2);
                        }
                    }
                }

                session.Send(message);
            }
        }

        /// <summary>
        /// The first byte holds the low two bits, the sign in bit 2 and the byte count in bits 3 to
        /// 5. Each later byte adds six more bits, and every byte is offset by 64. Six bytes hold 2
        /// + 5*6 = 32 bits, which is enough for any int.
        /// </summary>
        private static byte[] EncodeInt(int value)
        {
            byte[] buffer = new byte[6];
            int position = 0;
            int count = 1;
            int sign = value < 0 ? 4 : 0;
            int rest = Math.Abs(value);
            buffer[position++] = (byte)(64 + (rest & 3));
            for (rest >>= 2; rest != 0; rest >>= 6)
            {
                count++;
                buffer[position++] = (byte)(64 + (rest & 63));
            }

            // Example: 5 gives a first byte of 64+1, then rest 1 adds byte 65 and count becomes 2,
            // so the first byte is 65|16 = 81 and the result is {81, 65}.
            buffer[0] = (byte)(buffer[0] | count << 3 | sign);
            byte[] result = new byte[count];
            Array.Copy(buffer, 0, result, 0, count);
            return result;
        }
    }
}
