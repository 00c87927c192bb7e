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
      ViewMethod view;
      RightHandle receiver;

      if((receiver = FlagsIntroducedNavigator.Game.Rooms.GetRoom(((session).User.RoomId))) == null || 
          !receiver.HasRights(view = (session), false))
        return;

      string str;
      int strSize1;
      byte[] sizeBytes;
      strSize1 = IconDocumentButton.Decode(request.ReadBytes(2));
      str = FlagsIntroducedNavigator.Encoding.GetString(request.ReadBytes(strSize1)).Replace(System.Convert.ToChar(1), ' ');

      sizeBytes = request.ReadBytes(1);
      
      ViewMethod client = FlagsIntroducedNavigator.Game.Sessions.GetByUserName(str);

      if(client == null || !(view = client).User.IsRinging || view.User.TargetRoomId != (session).User.RoomId)
        return;

      if(sizeBytes[0] != System.Convert.ToByte(65))
        view.Send(new EnumSmtp(131));
      else
      {
        (view = (client)).User.IsLetIn = true;
        view.Send(new EnumSmtp(41));
      }
    }
  }
}
