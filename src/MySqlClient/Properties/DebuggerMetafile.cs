/*
 * Broadcasts message 361, carrying the sender's unit id and the value true, to everyone in the
 * sender's room. If the room or the user's unit cannot be found, the handler returns without
 * sending anything.
 */
using System;
using System.Collections.Generic;

using MySql.Data.MySqlClient;
using MySql.Data.Types;

namespace MySql.Data.MySqlClient.Properties
{
  public class DebuggerMetafile : IStorageBufferBuffered
  {

    public void Handle(ViewMethod session, NumberEventHost request)
    {
      RightHandle room;
      DataSafe unit;

      if((room = FlagsIntroducedNavigator.Game.Rooms.GetRoom((session).User.RoomId)) == null ||
         (unit = room.GetUnitByUserId((session).User.Id)) == null)
        return;

      EnumSmtp message = new EnumSmtp(361);

      message.AppendBytes(EncodeInt(unit.Id));
      message.AppendBoolean(true);

      // Passing null here is a second argument to SendToAll whose meaning is not shown.
      room.SendToAll(message, null);
    }

    /// <summary>
    /// Uses the same variable-length encoding as the other handlers. For example, unit id 5 gives
    /// 64+1=65, then 5&gt;&gt;2=1 gives 65; count 2 sets 16 in the first byte, so the result is
    /// [81,65].
    /// </summary>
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
