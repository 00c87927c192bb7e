using System;
using System.Collections.Generic;

using MySql.Data.MySqlClient;
using MySql.Data.Types;

namespace MySql.Data.MySqlClient.Properties
{
  public class DebuggerMetafile : IStorageBufferBuffered
  {

    public void Get(ViewMethod @public, NumberEventHost type)
    {
      RightHandle receiver;
      DataSafe buffer2;

      if((receiver = FlagsIntroducedNavigator.Game.Rooms.GetRoom((@public).User.Msg)) == null ||
         (buffer2 = receiver.Active((@public).User.Captureblt)) == null)
        return;

      EnumSmtp smtp = new EnumSmtp(361);

      smtp.AppendBytes(EncodeInt(buffer2.Id));
      smtp.AppendBoolean(true);

      receiver.Disconnect(smtp, null);
    }

    private static byte[] EncodeInt(int value)
    {
      byte[] buffer = new byte[6];
      int position = 0;
      int count = 1;
      int sign = value < 0 ? 4 : 0;
      int rest = Math.Abs(value);

      buffer[position++] = (byte)(64 + (rest & 3));

      for(rest >>= 2; rest != 0; rest >>= 6)
      {
        buffer[position++] = (byte)(64 + (rest & 63));
        count++;
      }

      buffer[0] = (byte)(buffer[0] | count << 3 | sign);

      byte[] result = new byte[count];
      Array.Copy(buffer, result, count);
      return result;
    }
  }
}
