/*
 * Marks the sender's side of a trade as accepted, tells every trade party, and moves the trade on
 * once all sides have accepted. Handle quietly returns unless the user's room exists and is not of
 * type LongData.Web, a trade involving the user exists, and that trade is at stage 1.
 */
using System;
using System.Collections.Generic;

using MySql.Data.Types;
using MySql.Data.MySqlClient;
using MySql.Data.MySqlClient.Properties;



namespace MySql.Data.MySqlClient
{
  public class EventNameAdapter : IStorageBufferBuffered
  {
    
    public void Handle(ViewMethod session, NumberEventHost request)
    {
      TraceMailSurrogate trade;
      uint userId;
      RightHandle room;
      GenericView side;

      if((room = FlagsIntroducedNavigator.Game.Rooms.GetRoom((session).User.RoomId)) == null)
        return;

      if(room.Type == LongData.Web)
        return;

      if((trade = room.GetTrade(session.User.Id)) == null)
        return;

      userId = session.User.Id;

      if((side = trade.GetSide(userId)) == null || trade.Stage != 1)
        return;

      side.Accepted = true;

      EnumSmtp message = new EnumSmtp(109);
      message.AppendBytes(EncodeInt((int)userId));
      message.AppendBoolean(true);

      trade.SendToAll(message);

      // Raising Stage makes the stage-1 check above refuse any later accepts, and clearing the
      // flags means the next stage needs fresh acceptance.
      if(trade.AllAccepted())
      {
        trade.SendToAll(new EnumSmtp(111));
        trade.Stage = trade.Stage + 1;
        trade.ClearAccepted();
      }
    }

    /// <summary>
    /// Packs an int into 1 to 6 bytes, each offset by 64. For example, 11 gives a first byte of
    /// 64+3=67, then 11&gt;&gt;2=2 gives 66; count 2 ORs in 16, so the result is [83,66]. Math.Abs
    /// throws OverflowException for int.MinValue.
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
