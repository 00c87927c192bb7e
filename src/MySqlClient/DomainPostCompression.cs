using System;
using MySql.Data.Types;
using MySql.Data.MySqlClient.Properties;

namespace MySql.Data.MySqlClient
{
	public class DomainPostCompression : ArrayInternalElement
	{
		public override void OnPlace(ViewMethod value, CertDefinitionCached format)
		{
		}

		public override void OnRemove(ViewMethod binding, CertDefinitionCached native)
		{
		}

		public override void OnUse(ViewMethod value, CertDefinitionCached async, int sequence, bool source)
		{
			// Nothing is sent unless the flag is set and there is a target session.
			if (source && value != null)
			{
				EnumSmtp enumSmtp = new EnumSmtp(651u);
				enumSmtp.Remove(EncodeInt(0));
				enumSmtp.Remove(EncodeInt(5));
				// An empty Top is written as the int 0, not as an empty string, so the reader sees
				// a different field type.
				if (async.Top.Length > 0)
				{
					enumSmtp.Invoke(async.Top, FlagsIntroducedNavigator.Encoding);
				}
				else
				{
					enumSmtp.Remove(EncodeInt(0));
				}
				enumSmtp.Remove(EncodeInt(async.GetDefinition().Length));
				enumSmtp.Remove(EncodeInt((int)async.Id));
				AppendString(enumSmtp, ArgsEnumerator.Builder);
				enumSmtp.Invoke(RewriterCollection.Matching, FlagsIntroducedNavigator.Encoding);
				if (async.Lvm.Length == 0)
				{
					enumSmtp.Invoke(HandlerReason.Regular, FlagsIntroducedNavigator.Encoding);
				}
				else
				{
					enumSmtp.Invoke(async.Lvm, FlagsIntroducedNavigator.Encoding);
				}
				enumSmtp.Invoke(CodeServer.Cms, FlagsIntroducedNavigator.Encoding);
				if (async.Enc.Length == 0)
				{
					enumSmtp.Remove(EncodeInt(0));
				}
				else
				{
					// A non-empty Enc must be numeric, or Convert.ToInt32 throws and the message
					// is never sent.
					enumSmtp.Remove(EncodeInt(System.Convert.ToInt32(async.Enc)));
				}
				AppendString(enumSmtp, Calendar.Counter);
				value.Remove(enumSmtp);
			}
		}

		/// <summary>
		/// Appends the text and then the byte 2, which ends a string field.
		/// </summary>
		private static void AppendString(EnumSmtp message, string value)
		{
			message.Invoke(value, FlagsIntroducedNavigator.Encoding);
			message.Block.Add(2);
		}

		/// <summary>
		/// Same encoding as in EffectsQuoter: 0 gives {72}, and 5 gives {81, 65}.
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
