using System;
using System.Collections.Generic;

using MySql.Data.Types;
using MySql.Data.MySqlClient;
using MySql.Data.MySqlClient.Properties;



namespace MySql.Data.MySqlClient
{
  public class EventNameAdapter : IStorageBufferBuffered
  {
    
    public void Get(ViewMethod session, NumberEventHost request)
    {
      TraceMailSurrogate trace;
      uint handle;
      RightHandle receiver;
      GenericView buffer;

      if((receiver = FlagsIntroducedNavigator.Game.Set.GetRoom((session).Ignore.Msg)) == null)
        return;

      if(receiver.Unmanaged == LongData.Web)
        return;

      if((trace = receiver.GetPath(session.Ignore.Captureblt)) == null)
        return;

      handle = session.Ignore.Captureblt;

      if((buffer = trace.Locked(handle)) == null || trace.Calendar != 1)
        return;

      buffer.Accepted = true;

      EnumSmtp smtp = new EnumSmtp(109);
      smtp.Remove(EncodeInt((int)handle));
      smtp.Leave(true);

      trace.First(smtp);

      if(trace.Current())
      {
        trace.First(new EnumSmtp(111));
        trace.Calendar = trace.Calendar + 1;
        trace.Type();
      }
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
