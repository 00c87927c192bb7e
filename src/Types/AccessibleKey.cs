/*
 * Writes one quest category into an outgoing message: the category name, a completed count, the
 * category's quest count, then either full details of this quest or a fixed blank record. Each
 * string ends with the StringEnd byte, and each integer uses EncodeNumber's variable-length form.
 * Blank writes the same layout for a category that has no quests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using MySql.Data.MySqlClient;
using MySql.Data.MySqlClient.Properties;

namespace MySql.Data.Types
{
	public class AccessibleKey
	{
		#region Fields

		/// <summary>
		/// Serialize checks this against the user's CompletedQuestIds and QuestId, and writes it as
		/// a signed integer in the detail record.
		/// </summary>
		public readonly uint Id;
		public int Goal;
		public int SeriesNumber;
		public string Category;
		public string Data;
		public int Reward;

		/// <summary>
		/// WriteString appends this byte after each string's text to mark where the string ends.
		/// </summary>
		private const byte StringEnd = 2;

		#endregion Fields

		#region Constructors

		public AccessibleKey(uint id, string category, string data, int goal, int seriesNumber, int reward)
		{
			Id = id;
			Category = category;
			Data = data;
			Goal = goal;
			SeriesNumber = seriesNumber;
			Reward = reward;
		}

		#endregion Constructors

		#region Methods

		public void Serialize(EnumSmtp message, ViewMethod session, bool forceDetails)
		{
			WriteString(message, Category);

			// Count sent is one lower when Id is not in CompletedQuestIds.
			if (session.User.CompletedQuestIds.Contains(Id))
				message.AppendBytes(EncodeNumber(SeriesNumber));
			else
				message.AppendBytes(EncodeNumber(SeriesNumber - 1));

			message.AppendBytes(EncodeNumber(FlagsIntroducedNavigator.Game.Quests.CountInCategory(Category)));

			// Full details are written when the flag count differs from SeriesNumber, Id is not
			// in CompletedQuestIds, or forceDetails is set. Otherwise a fixed blank record keeps the field
			// layout the same.
			if (FlagsIntroducedNavigator.Game.Quests.CountInCategory(Category) != SeriesNumber || !session.User.CompletedQuestIds.Contains(Id) || forceDetails)
			{
				message.AppendBoolean(false);
				message.AppendBytes(EncodeNumber((int)Id));
				message.AppendBoolean(session.User.QuestId == Id);

				string text = Data.StartsWith(Error.Ready) ? TextAssembly.File : Data;
				WriteString(message, text);
				WriteString(message, Instantiation.Name);
				message.AppendBytes(EncodeNumber(Reward));
				WriteString(message, Data.Replace(DelegateEncodedData.State, ArgsEnumerator.Builder));
				message.AppendBytes(EncodeNumber(session.User.QuestProgress));
				message.AppendBytes(EncodeNumber(Goal));
				message.AppendBytes(EncodeNumber(0));
			}
			else
			{
				BlankRecord(message);
			}
		}

		/// <summary>
		/// The entry of a category without quests: its name, none done of none, and the fixed
		/// blank record.
		/// </summary>
		public static void Blank(EnumSmtp message, string category)
		{
			WriteString(message, category);
			message.AppendBytes(EncodeNumber(0));
			message.AppendBytes(EncodeNumber(0));
			BlankRecord(message);
		}

		/// <summary>
		/// Fills the ten slots of Serialize's detail block in the same order. The slots for numbers
		/// and booleans get EncodeNumber(0), and the string slots get ArgsEnumerator.Builder.
		/// </summary>
		private static void BlankRecord(EnumSmtp message)
		{
			message.AppendBytes(EncodeNumber(0));
			message.AppendBytes(EncodeNumber(0));
			message.AppendBytes(EncodeNumber(0));
			WriteString(message, ArgsEnumerator.Builder);
			WriteString(message, ArgsEnumerator.Builder);
			message.AppendBytes(EncodeNumber(0));
			WriteString(message, ArgsEnumerator.Builder);
			message.AppendBytes(EncodeNumber(0));
			message.AppendBytes(EncodeNumber(0));
			message.AppendBytes(EncodeNumber(0));
		}

		private static void WriteString(EnumSmtp message, string text)
		{
			message.AppendRawText(text, FlagsIntroducedNavigator.Encoding);
			message.Body.Add(StringEnd);
		}

		/// <summary>
		/// The first byte holds 64 plus the low 2 bits, the byte count in bits 3 to 5 and the sign
		/// in bit 2. Each later byte holds 64 plus the next 6 bits. For 5, the first byte starts at
		/// 65 and the leftover 1 gives a second byte of 65. A count of 2 then makes the first byte
		/// 65|16=81, so the result is [81, 65]. Zero gives [72].
		/// </summary>
		private static byte[] EncodeNumber(int value)
		{
			var buffer = new byte[6];
			int position = 0;
			int length = 1;
			int sign = value < 0 ? 4 : 0;
			// Math.Abs throws OverflowException for int.MinValue. Any other int fits in 6 bytes (2
			// + 5×6 bits), which is the buffer's size.
			int rest = Math.Abs(value);

			buffer[position++] = (byte)(64 + (rest & 3));
			for (rest >>= 2; rest != 0; rest >>= 6)
			{
				length++;
				buffer[position++] = (byte)(64 + (rest & 63));
			}
			buffer[0] = (byte)(buffer[0] | length << 3 | sign);

			var result = new byte[length];
			Array.Copy(buffer, result, length);
			return result;
		}

		#endregion Methods
	}
}
