/*
 * Decodes a number written as base-64 digits, each byte offset by 64 and the last byte least
 * significant; the chat handler uses it to read text length prefixes.
 */
using System;
using MySql.Data.MySqlClient.Properties;
using MySql.Data.MySqlClient;

namespace MySql.Data.MySqlClient
{
    public class IconDocumentButton
    {
        public static int Decode(byte[] value)
        {
            int result = 0;
            int power = 0;
            for (int position = value.Length - 1; position >= 0; position--)
            {
                // Example: {65, 66} gives 1*64 + 2 = 66.
                int digit = value[position] - 64;
                if (power > 0)
                {
                    digit *= (int)Math.Pow(64, power);
                }

                result += digit;
                power++;
            }

            return result;
        }
    }
}
