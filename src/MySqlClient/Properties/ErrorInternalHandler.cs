using System;
using System.Text;
using MySql.Data.MySqlClient;
using MySql.Data.Types;

namespace MySql.Data.MySqlClient.Properties
{
	/// <summary>
	/// Handles an appearance change: reads two length-prefixed strings, stores them, replies to the
	/// sender and, when in a room, to the room.
	/// </summary>
	public class ErrorInternalHandler : IStorageBufferBuffered
	{
		#region IStorageBufferBuffered Members

		public void Get(ViewMethod code, NumberEventHost args)
		{
			int length;
			string keyword;
			string valueString;
			Encoding encoding;

			encoding = FlagsIntroducedNavigator.Encoding;
			// Each string is a two-byte length followed by that many bytes; char 1 is turned into
			// a space.
			length = IconDocumentButton.Decode(args.ReadBytes(2));
			keyword = encoding.GetString(args.ReadBytes(length)).Replace(System.Convert.ToChar(1), ' ').ToUpper();

			encoding = FlagsIntroducedNavigator.Encoding;
			length = IconDocumentButton.Decode(args.ReadBytes(2));
			valueString = FlagsIntroducedNavigator.FilterText(encoding.GetString(args.ReadBytes(length)).Replace(System.Convert.ToChar(1), ' '), false, false);

			// A failed check returns before any state, database row or message changes.
			if (!AttributeEnumerable.IsValid(valueString, keyword))
			{
				return;
			}

			// Only users whose Handle is 2 are passed to Position first.
			if (code.User.Handle == 2u)
			{
				FlagsIntroducedNavigator.Game.Quests.AddProgress(2u, code);
			}
			// The fields are set before the messages are built, because both messages read them
			// back.
			code.User.Rdm = valueString;
			code.User.Value = keyword.ToLower();

			using (LinkEqual currentResultSet = new LinkEqual(FlagsIntroducedNavigator.Database))
			{
				currentResultSet.Command.Parameters.Add(new MySqlParameter(ResultSoap.Count, valueString));
				currentResultSet.Command.Parameters.Add(new MySqlParameter(EventDescriptorPipe.AccessReserved, keyword));
				currentResultSet.Execute(string.Concat(ArgsPlatform.PathDrop, code.User.Captureblt, Horizontal.Handles));
			}

			EnumSmtp request = new EnumSmtp(266u);
			// -1 marks the reply to the sender; the room copy below puts the unit's Non here
			// instead.
			request.AppendBytes(EncodeWireInt(-1));
			AppendString(request, code.User.Rdm);
			AppendString(request, code.User.Value.ToLower());
			AppendString(request, code.User.Process);
			request.AppendBytes(EncodeWireInt(code.User.Dfcs));
			AppendString(request, ArgsEnumerator.Builder);
			code.Send(request);

			// Only users with Msg of at least 1 have their room looked up; with no room or no
			// unit, the final Tip.Get call is skipped.
			if (code.User.Msg >= 1u)
			{
				RightHandle room = code.User.SetBytes();
				if (room == null)
				{
					return;
				}
				DataSafe unit = room.Active(code.User.Captureblt);
				if (unit == null)
				{
					return;
				}

				EnumSmtp fragments = new EnumSmtp(266u);
				fragments.AppendBytes(EncodeWireInt(unit.Id));
				AppendString(fragments, code.User.Rdm);
				AppendString(fragments, code.User.Value.ToLower());
				AppendString(fragments, code.User.Process);
				fragments.AppendBytes(EncodeWireInt(code.User.Dfcs));
				AppendString(fragments, ArgsEnumerator.Builder);
				room.Disconnect(fragments, null);
			}

			FlagsIntroducedNavigator.Game.Achievements.Get(code, 1u, 1);
		}

		#endregion

		/// <summary>
		/// Every string field ends with a single byte 2.
		/// </summary>
		private static void AppendString(EnumSmtp message, string text)
		{
			byte flag = 2;
			message.AppendRawText(text, FlagsIntroducedNavigator.Encoding);
			message.Body.Add(flag);
		}

		/// <summary>
		/// Packs the sign, the length and 2 + 6k value bits into 64-based bytes. For 5: 65 then 65,
		/// with the first byte OR 16 giving 81, so [81, 65]. For -1 the result is [77]. Math.Abs
		/// throws OverflowException for int.MinValue.
		/// </summary>
		private static byte[] EncodeWireInt(int value)
		{
			byte[] outret = new byte[6];
			int lenByte = 0;
			int lenLenByte = 1;
			int moveBits = value < 0 ? 4 : 0;
			int intObj = Math.Abs(value);
			outret[lenByte++] = (byte)(64 + (intObj & 3));
			for (intObj >>= 2; intObj != 0; intObj >>= 6)
			{
				lenLenByte++;
				outret[lenByte++] = (byte)(64 + (intObj & 0x3F));
			}
			// Bits 3-5 of the first byte hold the byte count, and bit 2 holds the sign.
			outret[0] = (byte)(outret[0] | (lenLenByte << 3) | moveBits);
			byte[] encoding = new byte[lenLenByte];
			for (int i = 0; i < lenLenByte; i++)
			{
				encoding[i] = outret[i];
			}
			return encoding;
		}
	}
}
