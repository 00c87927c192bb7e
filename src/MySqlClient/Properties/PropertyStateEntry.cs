/*
 * Moves an item one tile away from a user who stands right beside it, or sends a user who is
 * farther off walking to the item. The user's tile is compared with the item's four orthogonal
 * neighbours. The side that matches picks the opposite tile as the target, and that tile must pass
 * CanPlaceItemAt. The whole room gets a 230 message with the old and new coordinates and the
 * height, and only then does MoveItem run. Placing or removing the item does nothing.
 */
using System;
using System.Collections.Generic;
using MySql.Data.Types;

namespace MySql.Data.MySqlClient.Properties
{
  public class PropertyStateEntry : ArrayInternalElement
  {
    public override void OnPlace(ViewMethod session, CertDefinitionCached item)
    {
    }

    public override void OnRemove(ViewMethod session, CertDefinitionCached item)
    {
    }

    public override void OnUse(ViewMethod session, CertDefinitionCached item, int request, bool hasRights)
    {
      RightHandle room = item.GetRoom();
      // Users whose room unit is not a DataSafe are ignored.
      if (!(room.GetUnitByUserId(session.User.Id) is DataSafe unit))
        return;
      StateParametersList tileAfterX = new StateParametersList(item.X + 1, item.Y);
      StateParametersList tileBeforeX = new StateParametersList(item.X - 1, item.Y);
      StateParametersList tileAfterY = new StateParametersList(item.X, item.Y + 1);
      StateParametersList tileBeforeY = new StateParametersList(item.X, item.Y - 1);
      if (StateParametersList.SameTile(new StateParametersList(unit.X, unit.Y), tileAfterX) || StateParametersList.SameTile(new StateParametersList(unit.X, unit.Y), tileBeforeX) || StateParametersList.SameTile(new StateParametersList(unit.X, unit.Y), tileAfterY) || StateParametersList.SameTile(new StateParametersList(unit.X, unit.Y), tileBeforeY))
      {
        int targetX = item.X;
        int targetY = item.Y;
        // The target is on the side facing away from the user: with the item at (5,5) and the user
        // at (6,5), targetX becomes 4 and the item goes to (4,5).
        if (StateParametersList.SameTile(new StateParametersList(unit.X, unit.Y), tileAfterX))
          targetX = item.X - 1;
        else if (StateParametersList.SameTile(new StateParametersList(unit.X, unit.Y), tileBeforeX))
          targetX = item.X + 1;
        else if (StateParametersList.SameTile(new StateParametersList(unit.X, unit.Y), tileAfterY))
          targetY = item.Y - 1;
        else if (StateParametersList.SameTile(new StateParametersList(unit.X, unit.Y), tileBeforeY))
          targetY = item.Y + 1;
        if (!room.CanPlaceItemAt(targetX, targetY, true, true, true, true, false))
          return;
        List<CertDefinitionCached> itemsOnTarget = room.GetItemsAt(targetX, targetY);
        double height = room.GetHeight(targetX, targetY, itemsOnTarget);
        EnumSmtp message = new EnumSmtp(230U);
        message.AppendBytes(EncodeWireInt(item.X));
        message.AppendBytes(EncodeWireInt(item.Y));
        message.AppendBytes(EncodeWireInt(targetX));
        message.AppendBytes(EncodeWireInt(targetY));
        message.AppendBytes(EncodeWireInt(1));
        message.AppendBytes(EncodeWireInt((int) item.Id));
        message.Body.Add(2);
        // height.ToString() follows the current culture, so a comma decimal separator is replaced
        // and the text always carries a dot, e.g. 1,5 becomes 1.5.
        message.AppendRawText(height.ToString().Replace(',', '.'), FlagsIntroducedNavigator.Encoding);
        message.Body.Add(2);
        message.AppendRawText(StreamManagement.Body, FlagsIntroducedNavigator.Encoding);
        room.SendToAll(message, null);
        room.MoveItem(item, targetX, targetY, height);
      }
      else
      {
        // A user who is not adjacent is only sent to the item's tile when CanWalk is set.
        if (!unit.CanWalk)
          return;
        // The variable is reused to hold the item's own tile, which becomes the walk destination.
        tileAfterX = new StateParametersList(item.X, item.Y);
        unit.WalkTo(tileAfterX.X, tileAfterX.Y);
      }
    }

    /// <summary>
    /// Encodes an integer in 1 to 6 bytes, each offset by 64. The first byte holds the low 2 bits,
    /// the byte count in bits 3 to 5 and a 4 for a negative sign, and each further byte carries 6
    /// more bits. For 5, the first byte is 64+1=65, then 5&gt;&gt;2=1 gives a second byte of 65,
    /// and count 2 adds 16 to the first byte, so the result is {81, 65}. Math.Abs throws
    /// OverflowException on int.MinValue.
    /// </summary>
    private static byte[] EncodeWireInt(int number)
    {
      byte[] buffer = new byte[6];
      int position = 0;
      int count = 1;
      int marker = number < 0 ? 4 : 0;
      int remaining = Math.Abs(number);
      buffer[position++] = (byte) (64 + (remaining & 3));
      int shift = 2;
      int next;
      while ((next = remaining >> shift) != 0)
      {
        count++;
        buffer[position++] = (byte) (64 + (next & 63));
        remaining = next;
        shift = 6;
      }
      buffer[0] |= (byte) (count << 3 | marker);
      byte[] result = new byte[count];
      Array.Copy(buffer, result, count);
      return result;
    }
  }
}
