/*
 * Holds one item instance, with its id, definition id and extra data, and writes it into a
 * message. The definition is looked up once in the constructor, and Serialize reads all item-wide
 * details from it, so a definition missing at construction stays missing.
 */
using System;
using MySql.Data.Types;
using MySql.Data.MySqlClient.Properties;

namespace MySql.Data.MySqlClient
{
	public class EffectsQuoter
	{
		public ManifestNamesSignature Definition;
		public string ExtraData;
		public uint Id;
		public uint DefinitionId;

		public EffectsQuoter(uint id, uint definitionId, string extraData)
		{
			Id = id;
			DefinitionId = definitionId;
			ExtraData = extraData;
			Definition = FlagsIntroducedNavigator.Game.Definitions.GetDefinition(DefinitionId);
		}

		public void Serialize(EnumSmtp message, bool rgb)
		{
			// The id goes out twice, here and again after the type string.
			message.AppendBytes(EncodeInt((int)Id));
			if (Definition == null) BarElement.Error(string.Concat(FileAsync.Len, DefinitionId));
			string value = Definition.Type.ToString().ToUpper();
			AppendString(message, value);
			message.AppendBytes(EncodeInt((int)Id));
			message.AppendBytes(EncodeInt(Definition.SpriteId));
			int kind;
			// The checks run in order and the first name match wins, so a name containing both the
			// Stop and Crypt values gets 3.
			if (Definition.ItemName.Contains(GeneratorMetadataComparer.Stop))
				kind = 3;
			else if (Definition.ItemName.Contains(Handler.Crypt))
				kind = 2;
			else if (Definition.ItemName.Contains(DataCollectionPara.Spi))
				kind = 4;
			else
				kind = 0;
			message.AppendBytes(EncodeInt(kind));
			AppendString(message, ExtraData);
			message.AppendBoolean(Definition.Same);
			message.AppendBoolean(Definition.CanTrade);
			message.AppendBoolean(Definition.Tbs);
			message.AppendBoolean(FlagsIntroducedNavigator.Game.Catalogue.Marketplace.CanSell(this));
			message.AppendBytes(EncodeInt(-1));
			// Only items of type 's' get the extra string and a trailing -1.
			if (Definition.Type == 's')
			{
				AppendString(message, ArgsEnumerator.Builder);
				message.AppendBytes(EncodeInt(-1));
			}
		}

		private static void AppendString(EnumSmtp message, string value)
		{
			message.AppendRawText(value, FlagsIntroducedNavigator.Encoding);
			message.Body.Add(2);
		}

		/// <summary>
		/// Packs an int into 1 to 6 bytes, each at least 64: the first holds 2 bits, the count
		/// times 8 and the sign, and later bytes hold 6 bits each. For 300 the bytes are 64, then
		/// 75, then 65, and count 3 makes the first 88, so the result is 88, 75, 65.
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
			buffer[0] = (byte)(buffer[0] | count << 3 | negative);
			byte[] result = new byte[count];
			Array.Copy(buffer, result, count);
			return result;
		}
	}
}
