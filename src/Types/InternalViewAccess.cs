/*
 * Places an inventory item into the sender's room. The text is split on spaces: the first token is
 * the item id, then either floor coordinates or a wall position marked by the
 * RestrictionClipboard.Culture prefix. The sender needs rights, and must also be the room owner
 * unless CancellationType.Colors is set. Once the room accepts the item, it is removed from the
 * inventory, a database command linking the item to the room runs, and quest 14 gains progress if
 * it is the user's current quest.
 */
using System;
using System.Text;
using System.Collections.Generic;

using MySql.Data.MySqlClient;
using MySql.Data.MySqlClient.Properties;

namespace MySql.Data.Types
{
  public class InternalViewAccess : IStorageBufferBuffered
  {

    public void Handle(ViewMethod session, NumberEventHost request)
    {
      int x;
      int length;
      int y;
      int rotation;
      string text;
      string[] parts;
      uint itemId;
      bool placed;
      RightHandle room;
      EffectsQuoter item;
      CertDefinitionCached roomItem;
      LinkEqual db;

      if((room = FlagsIntroducedNavigator.Game.Rooms.GetRoom(session.User.RoomId)) == null || !room.HasRights(session, false))
        return;

      // Setting CancellationType.Colors lets anyone with room rights place items; otherwise only
      // the owner can.
      if(!CancellationType.Colors && room.Owner != session.User.UserName)
        return;

      length = IconDocumentButton.Decode(request.ReadBytes(2));
      text = FlagsIntroducedNavigator.Encoding.GetString(request.ReadBytes(length)).Replace(System.Convert.ToChar(1), ' ');

      // Split always returns at least one element, so parts[0] exists even when the text is empty.
      if((parts = text.Split(' '))[0].Contains(ItemCounterReference.Back))
        parts[0] = parts[0].Replace(ItemCounterReference.Back, ArgsEnumerator.Builder);

      if(!uint.TryParse(parts[0], out itemId))
        return;

      if((item = session.User.Inventory.GetItem(itemId)) == null)
        return;

      string interaction = FlagsIntroducedNavigator.Game.Definitions.GetDefinition(item.DefinitionId).Interaction.ToLower();

      // Items with this interaction are refused with an alert when ItemsAllowed reports fewer than
      // one more allowed.
      if(interaction == TypeVardescAttribute.Close && room.ItemsAllowed(TypeVardescAttribute.Close) < 1)
      {
        session.SendAlert(ItemHandleReplacement.Down, 0);
        return;
      }

      if(parts.Length < 2)
        return;

      if(!(parts[1].StartsWith(RestrictionClipboard.Culture)))
      {
        // A floor placement needs three more integer tokens, for x, y and rotation; a short or
        // non-numeric token drops the request.
        if(parts.Length < 4 ||
           !int.TryParse(parts[1], out x) ||
           !int.TryParse(parts[2], out y) ||
           !int.TryParse(parts[3], out rotation))
          return;

        roomItem = new CertDefinitionCached(item.Id, room.Id, item.DefinitionId, item.ExtraData, 0, 0, 0.0, 0, ArgsEnumerator.Builder, room);

        placed = room.PlaceFloorItem(session, roomItem, x, y, rotation, true, false);
      }
      else
      {
        // The wall position comes from the whole text split on colons, and only the piece between
        // the first and second colon is used. For "12 :a:b", that is "a"; anything after a second
        // colon is ignored.
        string[] wallParts = text.Split(':');

        if(wallParts.Length < 2)
          return;

        if((text = room.ParseWallPosition(RestrictionClipboard.Culture + wallParts[1])) == null)
        {
          // When the wall position is rejected, the sender gets message 516 carrying
          // EncodeInt(11), which is the bytes [83,66].
          EnumSmtp message = new EnumSmtp(516);
          message.AppendBytes(EncodeInt(11));
          session.Send(message);
          return;
        }

        roomItem = new CertDefinitionCached(item.Id, room.Id, item.DefinitionId, item.ExtraData, 0, 0, 0.0, 0, text, room);

        placed = room.PlaceWallItem(session, roomItem, true, null);
      }

      if(!placed)
        return;

      // The item leaves the inventory only after a successful placement, so a failed placement
      // keeps it there.
      session.User.Inventory.RemoveItem(itemId, 1, false);

      db = new LinkEqual(FlagsIntroducedNavigator.Database);
      try
      {
        db.Execute(CellKey.ArgumentItems + room.Id + PolicyVersioning.Token + item.Id + DataParameter.Link);
      }
      finally
      {
        if(db != null)
          db.Dispose();
      }

      // Quest progress applies only when the user's current quest is 14.
      if(session.User.QuestId != 14)
        return;

      FlagsIntroducedNavigator.Game.Quests.AddProgress(14, session);
    }

    /// <summary>
    /// Uses the same encoding as the other handlers. For example, 0 gives a single byte 64|8=72.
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
