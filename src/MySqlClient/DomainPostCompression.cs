/*
 * Sends a session its placed item's details when the item is used, while place and remove do
 * nothing. OnUse writes the item's fields under header 651 in a fixed order, so the order of
 * appends is the message layout.
 */
using System;
using MySql.Data.Types;
using MySql.Data.MySqlClient.Properties;

namespace MySql.Data.MySqlClient
{
	public class DomainPostCompression : ArrayInternalElement
	{
		public override void OnPlace(ViewMethod session, CertDefinitionCached item)
		{
		}

		public override void OnRemove(ViewMethod session, CertDefinitionCached item)
		{
		}

		public override void OnUse(ViewMethod session, CertDefinitionCached item, int request, bool hasRights)
		{
			// Nothing is built or sent without rights or without a session to reply to.
			if (hasRights && session != null)
			{
				EnumSmtp message = new EnumSmtp(651u);
				message.AppendBytes(EncodeInt(0));
				message.AppendBytes(EncodeInt(5));
				if (item.Top.Length > 0)
				{
					message.AppendRawText(item.Top, FlagsIntroducedNavigator.Encoding);
				}
				else
				{
					message.AppendBytes(EncodeInt(0));
				}
				message.AppendBytes(EncodeInt(item.GetDefinition().SpriteId));
				message.AppendBytes(EncodeInt((int)item.Id));
				AppendString(message, ArgsEnumerator.Builder);
				message.AppendRawText(RewriterCollection.Matching, FlagsIntroducedNavigator.Encoding);
				if (item.Lvm.Length == 0)
				{
					message.AppendRawText(HandlerReason.Regular, FlagsIntroducedNavigator.Encoding);
				}
				else
				{
					message.AppendRawText(item.Lvm, FlagsIntroducedNavigator.Encoding);
				}
				message.AppendRawText(CodeServer.Cms, FlagsIntroducedNavigator.Encoding);
				if (item.Enc.Length == 0)
				{
					message.AppendBytes(EncodeInt(0));
				}
				else
				{
					// Convert.ToInt32 throws if Enc holds anything but a decimal number.
					message.AppendBytes(EncodeInt(System.Convert.ToInt32(item.Enc)));
				}
				AppendString(message, Calendar.Counter);
				session.Send(message);
			}
		}

		private static void AppendString(EnumSmtp message, string value)
		{
			message.AppendRawText(value, FlagsIntroducedNavigator.Encoding);
			message.Body.Add(2);
		}

		/// <summary>
		/// Packs an int into 1 to 6 bytes, each at least 64: the first holds the low 2 bits, the
		/// byte count times 8 and 4 for negatives, and each further byte holds 6 more bits. For 5
		/// the bytes are 65 then 65, and count 2 makes the first 81; 0 gives 72 and -1 gives 77.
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
