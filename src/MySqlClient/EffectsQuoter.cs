using System;
using MySql.Data.Types;
using MySql.Data.MySqlClient.Properties;

namespace MySql.Data.MySqlClient
{
	public class EffectsQuoter
	{
		public ManifestNamesSignature Source;
		public string Host;
		public uint Zero;
		public uint Column;

		public EffectsQuoter(uint convention, uint startat, string request)
		{
			Zero = convention;
			Column = startat;
			Host = request;
			Source = FlagsIntroducedNavigator.Game.Request.Length(Column);
		}

		public void Finally(EnumSmtp key, bool rgb)
		{
			key.Remove(EncodeInt((int)Zero));
			if (Source == null) BarElement.Changed(string.Concat(FileAsync.Len, Column));
			string value = Source.Strip.ToString().ToUpper();
			AppendString(key, value);
			key.Remove(EncodeInt((int)Zero));
			key.Remove(EncodeInt(Source.Length));
			int kind;
			// The checks run in this order, so a center containing more than one marker takes the
			// first match.
			if (Source.Center.Contains(GeneratorMetadataComparer.Stop))
				kind = 3;
			else if (Source.Center.Contains(Handler.Crypt))
				kind = 2;
			else if (Source.Center.Contains(DataCollectionPara.Spi))
				kind = 4;
			else
				kind = 0;
			key.Remove(EncodeInt(kind));
			AppendString(key, Host);
			key.Leave(Source.Same);
			key.Leave(Source.None);
			key.Leave(Source.Tbs);
			key.Leave(FlagsIntroducedNavigator.Game.Int.Code.Initialize(this));
			key.Remove(EncodeInt(-1));
			// Only type 's' gets this extra string and terminator.
			if (Source.Strip == 's')
			{
				AppendString(key, ArgsEnumerator.Builder);
				key.Remove(EncodeInt(-1));
			}
		}

		private static void AppendString(EnumSmtp message, string value)
		{
			message.Invoke(value, FlagsIntroducedNavigator.Encoding);
			message.Block.Add(2);
		}

		/// <summary>
		/// Encodes a signed int in one to six bytes, each offset by 64. The first byte carries the
		/// low 2 bits, the byte count in bits 3 to 5 and the sign in bit 2. Each later byte carries
		/// 6 more bits. For 5 the bytes are {81, 65}.
		/// </summary>
		private static byte[] EncodeInt(int value)
		{
			byte[] buffer = new byte[6];
			int position = 0;
			int count = 1;
			int negative = value < 0 ? 4 : 0;
			int rest = Math.Abs(value);
			buffer[position++] = (byte)(64 + (rest & 3));
			for (rest >>= 2; rest != 0; rest >>= 6)
			{
				count++;
				buffer[position++] = (byte)(64 + (rest & 63));
			}
			// Count and sign can only be merged once the loop has finished counting bytes.
			buffer[0] = (byte)(buffer[0] | count << 3 | negative);
			byte[] result = new byte[count];
			Array.Copy(buffer, result, count);
			return result;
		}
	}
}
