/*
 * Answers a visitor waiting at the door of the sender's room; the sender must hold rights in that
 * room. Reads the visitor's name and one answer byte. The visitor must be ringing and targeting
 * this room. A byte of 65 sets IsLetIn and sends message 41 to the visitor; any other byte sends
 * message 131.
 */
using System;
using System.Text;
using System.Collections.Generic;

using MySql.Data.MySqlClient;
using MySql.Data.MySqlClient.Properties;

namespace MySql.Data.Types
{
  public class ArgsFormat : IStorageBufferBuffered
  {
    
    public void Handle(ViewMethod session, NumberEventHost request)
    {
      ViewMethod target;
      RightHandle room;

      if((room = FlagsIntroducedNavigator.Game.Rooms.GetRoom(((session).User.RoomId))) == null || 
          !room.HasRights(target = (session), false))
        return;

      string userName;
      int length;
      byte[] answer;
      length = IconDocumentButton.Decode(request.ReadBytes(2));
      userName = FlagsIntroducedNavigator.Encoding.GetString(request.ReadBytes(length)).Replace(System.Convert.ToChar(1), ' ');

      // Only the first byte of this one-byte read is checked below.
      answer = request.ReadBytes(1);
      
      ViewMethod visitor = FlagsIntroducedNavigator.Game.Sessions.GetByUserName(userName);

      if(visitor == null || !(target = visitor).User.IsRinging || target.User.TargetRoomId != (session).User.RoomId)
        return;

      if(answer[0] != System.Convert.ToByte(65))
        target.Send(new EnumSmtp(131));
      else
      {
        (target = (visitor)).User.IsLetIn = true;
        target.Send(new EnumSmtp(41));
      }
    }
  }
}
