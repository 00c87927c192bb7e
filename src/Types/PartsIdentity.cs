/*
 * Holds one record linking a sender, a reported user, a handler and a room, with score, category,
 * text and time. The constructor resolves the three user names through the session lookup and
 * starts the status at Changed. Pick sets the handler, moves the status to Sizenesw and can also
 * store the handler in the database. Serialize writes every field in a fixed order into message
 * 530, using AddNumber for numbers and AddText for strings.
 */
using System;
using MySql.Data.MySqlClient;
using MySql.Data.MySqlClient.Properties;
using MySql.Data;

namespace MySql.Data.Types
{
	public class PartsIdentity
	{
		public double		Time;
		public VarflagsFlags  Status;
		public int			Score;
		public int			Category;
		public string	Message;
		public string		RoomName;
		public string		SenderName;
		public string		ReportedName;
		public string ModeratorName;
		public uint Id;
		public uint SenderId;
		public uint		ReportedId;
		public uint		ModeratorId;
		public uint RoomId;

		public PartsIdentity(uint id, int score, int category, uint senderId, uint reportedId, string message, uint roomId, string roomName, double time, uint moderatorId)
		{
			this.Id = id;
			this.Score = score;
			this.Category = category;
			this.Status = VarflagsFlags.Changed;
			this.SenderId = senderId;
			this.ReportedId = reportedId;
			this.ModeratorId = 0;
			this.Message = message;
			this.RoomId = roomId;
			this.RoomName = roomName;
			this.Time = time;
			this.SenderName = FlagsIntroducedNavigator.Game.Sessions.GetUserName(senderId);
			this.ReportedName = FlagsIntroducedNavigator.Game.Sessions.GetUserName(reportedId);
			this.ModeratorName = FlagsIntroducedNavigator.Game.Sessions.GetUserName(moderatorId);
		}

		public void Pick(uint moderatorId,bool save)
		{
			// The state, handler and handler's name are set in memory first, whether or not the
			// database write follows.
			this.Status = VarflagsFlags.Sizenesw;
			this.ModeratorId = moderatorId;
			this.ModeratorName = FlagsIntroducedNavigator.Game.Sessions.GetUserName(moderatorId);
			if (save)
			{
				// The statement is built by joining fixed fragments with the handler id and this
				// record's Id between them.
				using(LinkEqual db = new LinkEqual(FlagsIntroducedNavigator.Database))
					db.Execute(ByteRaw.Consumer +  moderatorId+ PolicyVersioning.Token + Id + DataParameter.Link);
			}
		}

		public EnumSmtp Serialize()
		{
			EnumSmtp message = new EnumSmtp(530);
			// The status becomes a wire code: Changed gives 1, Sizenesw gives 2, and any other
			// status gives 0.
			int state = 0;
			if (this.Status == VarflagsFlags.Changed)
			{
				state = 1;
			}
			else if (this.Status == VarflagsFlags.Sizenesw)
			{
				state = 2;
			}
			AddNumber(message, (int)this.Id);
			AddNumber(message, state);
			AddNumber(message, 11);
			AddNumber(message, this.Category);
			AddNumber(message, 11);
			AddNumber(message, this.Score);
			// The uint ids are cast to int, so values above int.MaxValue go out as negative
			// numbers.
			AddNumber(message, (int)this.SenderId);
			AddText(message, this.SenderName);
			AddNumber(message, (int)this.ReportedId);
			AddText(message, this.ReportedName);
			AddNumber(message, (int)this.ModeratorId);
			AddText(message, this.ModeratorName);
			AddText(message, this.Message);
			AddNumber(message, (int)this.RoomId);
			AddText(message, this.RoomName);
			return message;
		}

		private static void AddNumber(EnumSmtp message, int value)
		{
			// Six bytes is enough for any int: 2 bits in the first byte plus 6 bits in each of up
			// to five more covers 32 bits.
			byte[] buffer = new byte[6];
			int position = 0;
			int count = 1;
			int sign = (value < 0) ? 4 : 0;
			// int.MinValue makes Math.Abs throw OverflowException.
			int rest = Math.Abs(value);
			buffer[position++] = (byte)(64 + (rest & 3));
			for (rest >>= 2; rest != 0; rest >>= 6)
			{
				count++;
				buffer[position++] = (byte)(64 + (rest & 63));
			}
			// The first byte also holds the byte count in bits 3 to 5 and the sign in bit 2. For
			// 5: the first byte is 64+1=65; 5>>2=1 gives a second byte of 65; then 65|2<<3 gives
			// 81, so the output is [81,65].
			buffer[0] = (byte)(buffer[0] | count << 3 | sign);
			byte[] encoded = new byte[count];
			Array.Copy(buffer, encoded, count);
			message.AppendBytes(encoded);
		}

		private static void AddText(EnumSmtp message, string value)
		{
			message.AppendRawText(value, FlagsIntroducedNavigator.Encoding);
			// Byte 2 ends each string.
			message.Body.Add(2);
		}
	}
}
