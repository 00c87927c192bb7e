/*
 * Handles a vote on the current room. A user who has not voted on that room and fails
 * HasRights(session, true) may move its Score by -1 or +1. The new score is written to the
 * database, the room Id is added to VotedRoomIds, and message 345 returns the score encoded by
 * EncodeInt.
 */
using System;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using MySql.Data.MySqlClient.Properties;
using MySql.Data.Types;

namespace MySql.Data.Types
{
    public class SectionService : IStorageBufferBuffered
    {
        public void Handle(ViewMethod session, NumberEventHost request)
        {
            RightHandle room = FlagsIntroducedNavigator.Game.Rooms.GetRoom(session.User.RoomId);
            bool canVote = false;
            // Voting is allowed once per room per user: a room already in VotedRoomIds, or one where
            // HasRights(session, true) holds, blocks the vote.
            if (room != null && session.User.VotedRoomIds.Contains(room.Id) == false)
            {
                canVote = room.HasRights(session, true) == false;
            }

            if (canVote == false)
            {
                return;
            }

            switch (request.ReadInt())
            {
                case -1:
                    room.Score = room.Score - 1;
                    break;
                case 1:
                    room.Score = room.Score + 1;
                    break;
                // Any other value returns with no score change, no database write and no vote
                // recorded, so the user can still vote later.
                default:
                    return;
            }

            using (LinkEqual connection = new LinkEqual(FlagsIntroducedNavigator.Database))
            {
                // The new score is written with concatenated SQL and keyed by Id.
                connection.Execute(string.Concat(StackMemberFactory.NameValid, room.Score, PolicyVersioning.Token, room.Id, DataParameter.Link));
            }

            // Adding the Id here makes the earlier Contains check refuse any further vote by this
            // user on this room.
            session.User.VotedRoomIds.Add(room.Id);
            EnumSmtp message = new EnumSmtp(345);
            message.AppendBytes(EncodeInt(room.Score));
            session.Send(message);
        }

        /// <summary>
        /// Uses the same encoding as in EventOperator. Example: -3 sets sign 4 and a first byte of
        /// 64+3 = 67, and no further bytes are added, so count is 1 and the result is {67|8|4} =
        /// {79}.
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

            buffer[0] = (byte)(buffer[0] | count << 3 | sign);
            byte[] result = new byte[count];
            Array.Copy(buffer, 0, result, 0, count);
            return result;
        }
    }
}
