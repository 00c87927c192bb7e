/*
 * Encodes an int as a variable-length byte sequence, each byte offset by 64: the first byte holds
 * the low 2 bits, and each later byte holds 6 more.
 */
using System;

namespace MySql.Data.MySqlClient.Properties
{
	internal static class WireNumber
	{
		public static byte[] Encode(int value)
		{
			byte[] buffer = new byte[6];
			int position = 0;
			int length = 1;
			int sign = value < 0 ? 4 : 0;
			int remaining = Math.Abs(value);
			buffer[position++] = (byte)(64 + (remaining & 3));
			for (remaining >>= 2; remaining != 0; remaining >>= 6)
			{
				length++;
				buffer[position++] = (byte)(64 + (remaining & 63));
			}
			// The byte count goes into bits 3 to 5 of the first byte and the sign into bit 2, so 5
			// gives 81 then 65, and 0 gives the single byte 72.
			buffer[0] |= (byte)(length << 3 | sign);
			byte[] result = new byte[length];
			Array.Copy(buffer, result, length);
			return result;
		}
	}
}
