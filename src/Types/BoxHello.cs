/*
 * Redeems a room item for credits. The caller needs room rights, and the item's definition name
 * must start with one of two prefixes. The number after the first underscore is added to the
 * caller's credits, the item is removed, and message 219 is sent.
 */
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
      RightHandle room;
      if ((room = ((FlagsIntroducedNavigator.Game).Rooms.GetRoom(session.User.RoomId))) == null) return;
      CertDefinitionCached item;
      if (!room.HasRights(session, true) || (item = room.GetItem(((uint)request.ReadInt()))) == null) return;
      if (item.GetDefinition().ItemName.StartsWith(SwitchEntry.Entry) || item.GetDefinition().ItemName.StartsWith(ConstantGridArgs.StyleReceive))
      {
        string[] parts;
        // The name must have a numeric second segment after the split: for "prefix_50", parts[1]
        // is "50" and 50 credits are added.
        parts = item.GetDefinition().ItemName.Split('_');
        int credits;
        // A zero or negative amount adds no credits, but the item is still removed and the reply
        // still sent.
        if ((credits = int.Parse(parts[1])) > 0)
        {
          session.User.Credits += credits;
          session.User.UpdateCredits(true);
        }
        room.RemoveItem(null, item.Id, true);
        EnumSmtp message = new EnumSmtp(219);
        session.Send(message);
      }
    }
  }
}
