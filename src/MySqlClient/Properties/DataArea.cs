namespace MySql.Data.MySqlClient.Properties
{
  using MySql.Data.Types;
  using System;
  
  public class DataArea : IStorageBufferBuffered
  {
    public void Handle(ViewMethod session, NumberEventHost request)
    {
      EnumSmtp message = new EnumSmtp(257U);
      // A zero count encodes to the single byte 72: the value byte 64 with length 1 in bits 3 to
      // 5.
      message.AppendBytes(DataArea.EncodeInt(0));
      session.Send(message);
    }
    
    private static byte[] EncodeInt(int number)
    {
      // The first byte holds the low two bits, the sign (bit 2) and the byte count (bits 3 to 5).
      // Each later byte holds six more bits. For example, 100 becomes {80, 89}.
      byte[] buffer = new byte[6];
      int position = 0;
      int length = 1;
      int negative = number < 0 ? 4 : 0;
      int rest = Math.Abs(number);
      buffer[position++] = (byte) (64 + (rest & 3));
      for (rest >>= 2; rest != 0; rest >>= 6)
      {
        ++length;
        buffer[position++] = (byte) (64 + (rest & 63));
      }
      buffer[0] = (byte) (buffer[0] | length << 3 | negative);
      byte[] result = new byte[length];
      Array.Copy(buffer, result, length);
      return result;
    }
  }
}
