using System;
using System.Collections.Generic;
using MySql.Data.Types;

namespace MySql.Data.MySqlClient.Properties
{
  /// <summary>
  /// Furniture behaviour that pushes the item one tile away from a visitor who stands orthogonally
  /// next to it, then tells everyone in the room.
  /// </summary>
  public class PropertyStateEntry : ArrayInternalElement
  {
    public override void OnPlace(ViewMethod @ref, CertDefinitionCached content)
    {
    }

    public override void OnRemove(ViewMethod flags, CertDefinitionCached key)
    {
    }

    public override void OnUse(ViewMethod value, CertDefinitionCached invoke, int binding, bool row)
    {
      RightHandle room = invoke.GetRoom();
      // Nothing happens unless the acting session resolves to a user in this room.
      if (!(room.Active(value.User.Captureblt) is DataSafe user))
        return;
      // The four orthogonal neighbours of the item. Diagonal neighbours never trigger a push.
      StateParametersList stateParametersList1 = new StateParametersList(invoke.X + 1, invoke.Y);
      StateParametersList stateParametersList2 = new StateParametersList(invoke.X - 1, invoke.Y);
      StateParametersList stateParametersList3 = new StateParametersList(invoke.X, invoke.Y + 1);
      StateParametersList stateParametersList4 = new StateParametersList(invoke.X, invoke.Y - 1);
      if (StateParametersList.SameTile(new StateParametersList(user.X, user.Y), stateParametersList1) || StateParametersList.SameTile(new StateParametersList(user.X, user.Y), stateParametersList2) || StateParametersList.SameTile(new StateParametersList(user.X, user.Y), stateParametersList3) || StateParametersList.SameTile(new StateParametersList(user.X, user.Y), stateParametersList4))
      {
        int targetX = invoke.X;
        int targetY = invoke.Y;
        // The target is the tile opposite the user. For example, with the item at (5,5) and the
        // user at (6,5), the item moves to (4,5).
        if (StateParametersList.SameTile(new StateParametersList(user.X, user.Y), stateParametersList1))
          targetX = invoke.X - 1;
        else if (StateParametersList.SameTile(new StateParametersList(user.X, user.Y), stateParametersList2))
          targetX = invoke.X + 1;
        else if (StateParametersList.SameTile(new StateParametersList(user.X, user.Y), stateParametersList3))
          targetY = invoke.Y - 1;
        else if (StateParametersList.SameTile(new StateParametersList(user.X, user.Y), stateParametersList4))
          targetY = invoke.Y + 1;
        // Stop before building any message if the target tile is not accepted, so clients never
        // see a move the server does not make.
        if (!room.Pipe(targetX, targetY, true, true, true, true, false))
          return;
        List<CertDefinitionCached> itemsOnTarget = room.Try(targetX, targetY);
        double height = room.Next(targetX, targetY, itemsOnTarget);
        // Coordinates are written in order: old x, old y, new x, new y, then 1 and the item id.
        // The new height follows as a string.
        EnumSmtp message = new EnumSmtp(230U);
        message.AppendBytes(EncodeWireInt(invoke.X));
        message.AppendBytes(EncodeWireInt(invoke.Y));
        message.AppendBytes(EncodeWireInt(targetX));
        message.AppendBytes(EncodeWireInt(targetY));
        message.AppendBytes(EncodeWireInt(1));
        message.AppendBytes(EncodeWireInt((int) invoke.Id));
        message.Body.Add(2);
        message.AppendRawText(height.ToString().Replace(',', '.'), FlagsIntroducedNavigator.Encoding);
        message.Body.Add(2);
        message.AppendRawText(StreamManagement.Body, FlagsIntroducedNavigator.Encoding);
        room.Disconnect(message, null);
        // The room is told about the move after the broadcast, using the same target and height
        // that were sent.
        room.Context(invoke, targetX, targetY, height);
      }
      else
      {
        // A user who is not adjacent is only sent to the item's tile when Cmsg is set.
        if (!user.CanWalk)
          return;
        stateParametersList1 = new StateParametersList(invoke.X, invoke.Y);
        user.WalkTo(stateParametersList1.X, stateParametersList1.Y);
      }
    }

    /// <summary>
    /// Packs a signed int into 1 to 6 bytes, each offset by 64. The first byte holds the low 2
    /// bits, and every later byte holds 6 more bits. The byte count goes in bits 3 to 5 of the
    /// first byte, and bit 2 marks a negative value. For example, 5 gives {81, 65}.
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
