using System;
using System.Collections.Generic;
using System.Data.Common;
using Microsoft.Win32;
using MySql.Data.MySqlClient;
using MySql.Data.MySqlClient.Properties;

namespace MySql.Data.Types
{
  public class BoxHello : IStorageBufferBuffered
  {
    public void Handle(ViewMethod session, NumberEventHost request)
    {
      RightHandle rh;
      if ((rh = ((FlagsIntroducedNavigator.Game).Rooms.GetRoom(session.User.RoomId))) == null) return;
      CertDefinitionCached record;
      if (!rh.HasRights(session, true) || (record = rh.GetItem(((uint)request.ReadInt()))) == null) return;
      if (record.GetDefinition().ItemName.StartsWith(SwitchEntry.Entry) || record.GetDefinition().ItemName.StartsWith(ConstantGridArgs.StyleReceive))
      {
        string[] ival;
        ival = record.GetDefinition().ItemName.Split('_');
        int i;
        if ((i = int.Parse(ival[1])) > 0)
        {
          session.User.Credits += i;
          session.User.UpdateCredits(true);
        }
        rh.RemoveItem(null, record.Id, true);
        EnumSmtp remover = new EnumSmtp(219);
        session.Send(remover);
      }
    }
  }
}
