/*
 * Handles a look change. It reads two length-prefixed strings, validates them, and updates the
 * session user and the database. It then echoes the new look to the sender and, if the user is in
 * a room, to that room. Invalid input ends the handler before any state changes. Replies are built
 * by hand from variable-length integers and byte-2-terminated strings.
 */
using System;
using System.Text;
using MySql.Data.MySqlClient;
using MySql.Data.Types;

namespace MySql.Data.MySqlClient.Properties
{
	public class ErrorInternalHandler : IStorageBufferBuffered
	{
		#region IStorageBufferBuffered Members

		public void Handle(ViewMethod session, NumberEventHost request)
		{
			int length;
			string gender;
			string look;
			Encoding encoding;

			encoding = FlagsIntroducedNavigator.Encoding;
			// Each string is a two-byte length, decoded by IconDocumentButton.Decode, followed by
			// that many bytes, with char 1 turned into a space; the gender is uppercased before
			// validation.
			length = IconDocumentButton.Decode(request.ReadBytes(2));
			gender = encoding.GetString(request.ReadBytes(length)).Replace(System.Convert.ToChar(1), ' ').ToUpper();

			encoding = FlagsIntroducedNavigator.Encoding;
			length = IconDocumentButton.Decode(request.ReadBytes(2));
			look = FlagsIntroducedNavigator.FilterText(encoding.GetString(request.ReadBytes(length)).Replace(System.Convert.ToChar(1), ' '), false, false);

			if (!AttributeEnumerable.IsValid(look, gender))
			{
				return;
			}

			// Only users whose QuestId is 2 are passed to AddProgress first.
			if (session.User.QuestId == 2u)
			{
				FlagsIntroducedNavigator.Game.Quests.AddProgress(2u, session);
			}
			session.User.Look = look;
			// The session keeps the gender lowercased, while the database parameter below receives
			// the uppercased form.
			session.User.Gender = gender.ToLower();

			using (LinkEqual db = new LinkEqual(FlagsIntroducedNavigator.Database))
			{
				// Look and gender go in as parameters; only the user Id is concatenated into the
				// command text.
				db.Command.Parameters.Add(new MySqlParameter(ResultSoap.Count, look));
				db.Command.Parameters.Add(new MySqlParameter(EventDescriptorPipe.AccessReserved, gender));
				db.Execute(string.Concat(ArgsPlatform.PathDrop, session.User.Id, Horizontal.Handles));
			}

			EnumSmtp message = new EnumSmtp(266u);
			// -1 marks the reply to the sender; the room copy below puts the unit's Id here
			// instead.
			message.AppendBytes(EncodeWireInt(-1));
			AppendString(message, session.User.Look);
			AppendString(message, session.User.Gender.ToLower());
			AppendString(message, session.User.Motto);
			message.AppendBytes(EncodeWireInt(session.User.AchievementScore));
			AppendString(message, ArgsEnumerator.Builder);
			session.Send(message);

			// Only users with RoomId of at least 1 have their room looked up; with no room or no
			// unit, the final Achievements.Unlock call is skipped.
			if (session.User.RoomId >= 1u)
			{
				RightHandle room = session.User.GetRoom();
				if (room == null)
				{
					return;
				}
				DataSafe unit = room.GetUnitByUserId(session.User.Id);
				if (unit == null)
				{
					return;
				}

				EnumSmtp roomMessage = new EnumSmtp(266u);
				roomMessage.AppendBytes(EncodeWireInt(unit.Id));
				AppendString(roomMessage, session.User.Look);
				AppendString(roomMessage, session.User.Gender.ToLower());
				AppendString(roomMessage, session.User.Motto);
				roomMessage.AppendBytes(EncodeWireInt(session.User.AchievementScore));
				AppendString(roomMessage, ArgsEnumerator.Builder);
				room.SendToAll(roomMessage, null);
			}

			FlagsIntroducedNavigator.Game.Achievements.Unlock(session, 1u, 1);
		}

		#endregion

		/// <summary>
		/// Appends the text followed by byte 2, which ends each string field in the reply.
		/// </summary>
		private static void AppendString(EnumSmtp message, string text)
		{
			byte terminator = 2;
			message.AppendRawText(text, FlagsIntroducedNavigator.Encoding);
			message.Body.Add(terminator);
		}

		/// <summary>
		/// Puts the low 2 bits in the first byte, then 6 bits per extra byte, each offset by 64;
		/// the first byte also carries the byte count at bit 3 and the sign at bit 2. For -1: rest
		/// 1 gives 65, count 1 adds 8, sign adds 4, giving {77}. For 5: {81, 65}.
		/// </summary>
		private static byte[] EncodeWireInt(int value)
		{
			byte[] buffer = new byte[6];
			int position = 0;
			int length = 1;
			int sign = value < 0 ? 4 : 0;
			int rest = Math.Abs(value);
			buffer[position++] = (byte)(64 + (rest & 3));
			for (rest >>= 2; rest != 0; rest >>= 6)
			{
				length++;
				buffer[position++] = (byte)(64 + (rest & 0x3F));
			}
			buffer[0] = (byte)(buffer[0] | (length << 3) | sign);
			byte[] encoded = new byte[length];
			for (int i = 0; i < length; i++)
			{
				encoded[i] = buffer[i];
			}
			return encoded;
		}
	}
}
