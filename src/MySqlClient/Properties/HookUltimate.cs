/*
 * Handles a request to remove a room from the user's favourites. The room id read from the request
 * is dropped from FavouriteRoomIds, the client is sent packet 459 with that id and false, and the
 * removal is then written to the database through a statement built from the user id and room id.
 */
using System;

namespace MySql.Data.MySqlClient.Properties
{
	public class HookUltimate : MySql.Data.Types.IStorageBufferBuffered
	{
		public void Handle(ViewMethod session, NumberEventHost request)
		{
            uint roomId = (uint)request.ReadInt();
			session.User.FavouriteRoomIds.Remove(roomId);

			EnumSmtp packet = new EnumSmtp(459u);
            AppendEncodedInt(packet, (int)roomId);
            packet.AppendBoolean(false);
            session.Send(packet);

            using (LinkEqual link = new LinkEqual(FlagsIntroducedNavigator.Database))
            {
                link.Execute(string.Concat(Sid.OutputBuffer, session.User.Id, Shared.Completed, roomId, MySql.Data.Types.DataParameter.Link));
            }
        }

        private static void AppendEncodedInt(EnumSmtp packet, int value)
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
            // The first byte also carries the total byte count shifted left by three and the sign
            // flag. Example: 5 gives 0x41 then 0x41, and count 2 adds 0x10, so the bytes are 0x51
            // 0x41.
            buffer[0] |= (byte)((count << 3) | negativeFlag);

            byte[] encoded = new byte[count];
            Array.Copy(buffer, encoded, count);
            packet.AppendBytes(encoded);
        }
	}
}
