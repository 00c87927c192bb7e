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
      int index;
      int length;
      int y;
      int temp;
      string str;
      string[] idString;
      uint value;
      bool succeeded;
      RightHandle receiver;
      EffectsQuoter statement;
      CertDefinitionCached commandTimeout;
      LinkEqual linkState;

      if((receiver = FlagsIntroducedNavigator.Game.Rooms.GetRoom(session.User.RoomId)) == null || !receiver.HasRights(session, false))
        return;

      if(!CancellationType.Colors && receiver.Owner != session.User.UserName)
        return;

      length = IconDocumentButton.Decode(request.ReadBytes(2));
      str = FlagsIntroducedNavigator.Encoding.GetString(request.ReadBytes(length)).Replace(System.Convert.ToChar(1), ' ');

      if((idString = str.Split(' '))[0].Contains(ItemCounterReference.Back))
        idString[0] = idString[0].Replace(ItemCounterReference.Back, ArgsEnumerator.Builder);

      if(!uint.TryParse(idString[0], out value))
        return;

      if((statement = session.User.Inventory.GetItem(value)) == null)
        return;

      string envpText = FlagsIntroducedNavigator.Game.Definitions.GetDefinition(statement.DefinitionId).Interaction.ToLower();

      if(envpText == TypeVardescAttribute.Close && receiver.ItemsAllowed(TypeVardescAttribute.Close) < 1)
      {
        session.SendAlert(ItemHandleReplacement.Down, 0);
        return;
      }

      if(idString.Length < 2)
        return;

      if(!(idString[1].StartsWith(RestrictionClipboard.Culture)))
      {
        if(idString.Length < 4 ||
           !int.TryParse(idString[1], out index) ||
           !int.TryParse(idString[2], out y) ||
           !int.TryParse(idString[3], out temp))
          return;

        commandTimeout = new CertDefinitionCached(statement.Id, receiver.Id, statement.DefinitionId, statement.ExtraData, 0, 0, 0.0, 0, ArgsEnumerator.Builder, receiver);

        succeeded = receiver.PlaceFloorItem(session, commandTimeout, index, y, temp, true, false);
      }
      else
      {
        string[] wallParts = str.Split(':');

        if(wallParts.Length < 2)
          return;

        if((str = receiver.ParseWallPosition(RestrictionClipboard.Culture + wallParts[1])) == null)
        {
          EnumSmtp message = new EnumSmtp(516);
          message.AppendBytes(EncodeInt(11));
          session.Send(message);
          return;
        }

        commandTimeout = new CertDefinitionCached(statement.Id, receiver.Id, statement.DefinitionId, statement.ExtraData, 0, 0, 0.0, 0, str, receiver);

        succeeded = receiver.PlaceWallItem(session, commandTimeout, true, null);
      }

      if(!succeeded)
        return;

      session.User.Inventory.RemoveItem(value, 1, false);

      linkState = new LinkEqual(FlagsIntroducedNavigator.Database);
      try
      {
        linkState.Execute(CellKey.ArgumentItems + receiver.Id + PolicyVersioning.Token + statement.Id + DataParameter.Link);
      }
      finally
      {
        if(linkState != null)
          linkState.Dispose();
      }

      if(session.User.QuestId != 14)
        return;

      FlagsIntroducedNavigator.Game.Quests.AddProgress(14, session);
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
