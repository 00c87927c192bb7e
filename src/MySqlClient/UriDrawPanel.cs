/*
 * Answers a request naming a subscription. The name is read as a length-prefixed string,
 * lowercased and echoed in packet 7. The fields after it depend on whether the user holds the
 * NullBitmap subscription, the named one, or neither. Remaining time is split into days and months
 * and written with the same variable-length integer encoding the other handlers use.
 */
using System;
using System.Text;

using MySql.Data.Types;

namespace MySql.Data.MySqlClient
{
	public class UriDrawPanel : IStorageBufferBuffered
	{
        public void Handle(MySql.Data.MySqlClient.Properties.ViewMethod session, MySql.Data.MySqlClient.Properties.NumberEventHost request)
        {
            Encoding encoding = FlagsIntroducedNavigator.Encoding;
            // Two bytes decoded by IconDocumentButton.Decode give the name's byte length, and that
            // many bytes form the name, with character 1 replaced by a space.
            int length = IconDocumentButton.Decode(request.ReadBytes(2));
            string name = encoding.GetString(request.ReadBytes(length)).Replace(System.Convert.ToChar(1), ' ');

            MySql.Data.MySqlClient.Properties.EnumSmtp message = new MySql.Data.MySqlClient.Properties.EnumSmtp(7u);
            string lowerName = name.ToLower();

            message.AppendRawText(lowerName, FlagsIntroducedNavigator.Encoding);
            message.Body.Add(2);

            if (session.User.Subscriptions.Connection(MySql.Data.Types.Edit.NullBitmap))
            {
                // The seconds between System and UnixTime are divided by 86400 and rounded up to
                // whole days.
                int days = (int)Math.Ceiling((session.User.Subscriptions.GetSubscription(MySql.Data.Types.Edit.NullBitmap).System - FlagsIntroducedNavigator.UnixTime()) / 86400d);
                // Months are the whole 31-day blocks less one, so once days reach 31 the leftover
                // stays between 31 and 61. Example: 70 days gives 2, reduced to 1 month, leaving
                // 39 days.
                int months = days / 31;
                if (months >= 1)
                {
                    months--;
                }
                days -= months * 31;

                AppendEncodedInt(message, days);
                message.AppendBoolean(true);
                AppendEncodedInt(message, months);
                message.AppendBoolean(true);
                message.AppendBoolean(true);
                message.AppendBoolean(session.User.IsVip);
                AppendEncodedInt(message, 0);
                AppendEncodedInt(message, 0);
            }
            else if (session.User.Subscriptions.Connection(name))
            {
                int days = (int)Math.Ceiling((session.User.Subscriptions.GetSubscription(name).System - FlagsIntroducedNavigator.UnixTime()) / 86400d);
                int months = days / 31;
                if (months >= 1)
                {
                    months--;
                }
                days -= months * 31;

                AppendEncodedInt(message, days);
                message.AppendBoolean(true);
                AppendEncodedInt(message, months);

                // Rank 2 or higher writes the three integers 1, 1, 2 in place of the single 1.
                if (session.User.Rank >= 2u)
                {
                    AppendEncodedInt(message, 1);
                    AppendEncodedInt(message, 1);
                    AppendEncodedInt(message, 2);
                }
                else
                {
                    AppendEncodedInt(message, 1);
                }
            }
            else
            {
                // With neither subscription, three zeros fill the fields.
                for (int i = 0; i < 3; i++)
                {
                    AppendEncodedInt(message, 0);
                }
            }

            session.Send(message);
        }

        private static void AppendEncodedInt(MySql.Data.MySqlClient.Properties.EnumSmtp message, int value)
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
            buffer[0] |= (byte)((count << 3) | negativeFlag);

            byte[] encoded = new byte[count];
            Array.Copy(buffer, encoded, count);
            message.AppendBytes(encoded);
        }
    }
}
