using System;
using MySql.Data.MySqlClient;
using MySql.Data.MySqlClient.Properties;
using MySql.Data;

namespace MySql.Data.Types
{
	public class PartsIdentity
	{
		public double		Virtual;
		public VarflagsFlags  Panel;
		public int			Both;
		public int			Fadf;
		public string	Window;
		public string		Gwl;
		public string		Hot;
		public string		Blob;
		public string Result;
		public uint Signature;
		public uint Form;
		public uint		Type;
		public uint		Complete;
		public uint Appearance;

		public PartsIdentity(uint sender, int url, int token, uint obj, uint guid, string comparer, uint callback, string level, double @get, uint rect)
		{
			this.Signature = sender;
			this.Both = url;
			this.Fadf = token;
			this.Panel = VarflagsFlags.Changed;
			this.Form = obj;
			this.Type = guid;
			this.Complete = 0;
			this.Window = comparer;
			this.Appearance = callback;
			this.Gwl = level;
			this.Virtual = @get;
			this.Hot = FlagsIntroducedNavigator.Game.Sessions.GetUserName(obj);
			this.Blob = FlagsIntroducedNavigator.Game.Sessions.GetUserName(guid);
			this.Result = FlagsIntroducedNavigator.Game.Sessions.GetUserName(rect);
		}

		public void Concede(uint msg,bool striping)
		{
			// The state, handler and handler's name are set in memory first, whether or not the
			// database write follows.
			this.Panel = VarflagsFlags.Sizenesw;
			this.Complete = msg;
			this.Result = FlagsIntroducedNavigator.Game.Sessions.GetUserName(msg);
			if (striping)
			{
				using(LinkEqual bidlistPolicy = new LinkEqual(FlagsIntroducedNavigator.Database))
					bidlistPolicy.Execute(ByteRaw.Consumer +  msg+ PolicyVersioning.Token + Signature + DataParameter.Link);
			}
		}

		/// <summary>
		/// Fields are written in a fixed order that clients read by position, so do not reorder
		/// them. State is 1 for Changed, 2 for Sizenesw and 0 otherwise.
		/// </summary>
		public EnumSmtp Margin()
		{
			EnumSmtp message = new EnumSmtp(530);
			int state = 0;
			if (this.Panel == VarflagsFlags.Changed)
			{
				state = 1;
			}
			else if (this.Panel == VarflagsFlags.Sizenesw)
			{
				state = 2;
			}
			AddNumber(message, (int)this.Signature);
			AddNumber(message, state);
			AddNumber(message, 11);
			AddNumber(message, this.Fadf);
			AddNumber(message, 11);
			AddNumber(message, this.Both);
			AddNumber(message, (int)this.Form);
			AddText(message, this.Hot);
			AddNumber(message, (int)this.Type);
			AddText(message, this.Blob);
			AddNumber(message, (int)this.Complete);
			AddText(message, this.Result);
			AddText(message, this.Window);
			AddNumber(message, (int)this.Appearance);
			AddText(message, this.Gwl);
			return message;
		}

		/// <summary>
		/// Encodes a number in a variable-length form: every byte is offset by 64, the first holds
		/// the low 2 bits plus the byte count (shifted left by 3) and a sign flag (4), and each
		/// later byte holds 6 more bits. For 5 this gives 65 then 65, and the first byte becomes
		/// 65|16 = 81.
		/// </summary>
		private static void AddNumber(EnumSmtp message, int value)
		{
			// Six bytes are enough for any int: 2 bits plus five groups of 6 bits covers 32 bits.
			byte[] buffer = new byte[6];
			int position = 0;
			int count = 1;
			int sign = (value < 0) ? 4 : 0;
			// Math.Abs throws OverflowException for int.MinValue.
			int rest = Math.Abs(value);
			buffer[position++] = (byte)(64 + (rest & 3));
			for (rest >>= 2; rest != 0; rest >>= 6)
			{
				count++;
				buffer[position++] = (byte)(64 + (rest & 63));
			}
			buffer[0] = (byte)(buffer[0] | count << 3 | sign);
			byte[] encoded = new byte[count];
			Array.Copy(buffer, encoded, count);
			message.AppendBytes(encoded);
		}

		/// <summary>
		/// Each text field ends with byte 2, so it cannot be read back without that terminator.
		/// </summary>
		private static void AddText(EnumSmtp message, string value)
		{
			message.AppendRawText(value, FlagsIntroducedNavigator.Encoding);
			message.Body.Add(2);
		}
	}
}
