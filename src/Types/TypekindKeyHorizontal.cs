using System;
using MySql.Data.MySqlClient;
using MySql.Data.MySqlClient.Properties;

namespace MySql.Data.Types
{
  public class TypekindKeyHorizontal : IStorageBufferBuffered
  {
    public void Handle(MySql.Data.MySqlClient.Properties.ViewMethod session, MySql.Data.MySqlClient.Properties.NumberEventHost request)
    {
      // Without an Inventory the request is dropped silently and no 610 reply is sent.
      if (session.User.Inventory == null)
      {
        return;
      }

      int amount = request.ReadInt();
      // This value is read only to move past it; it is not used.
      request.ReadInt();
      uint itemId = (uint)request.ReadInt();

      // An unknown item id, or an item whose entry reports CanTrade as false, ends the request with no
      // reply.
      EffectsQuoter item = session.User.Inventory.GetItem(itemId);
      if (item == null)
      {
        return;
      }

      MagelistdrawparamsConverterControl game = FlagsIntroducedNavigator.Game;
      if (!game.Definitions.GetDefinition(item.DefinitionId).CanTrade)
      {
        return;
      }

      DescriptionAccessResource marketplace = game.Catalogue.Marketplace;
      // From here on, itemId refers to the item named by Id, and that item is what gets
      // validated and recorded.
      itemId = item.Id;
      item = session.User.Inventory.GetItem(itemId);

      EnumSmtp message;
      // Amounts must be from 1 to 10000. Any rejection sends 610 carrying false.
      if (item == null || amount <= 0 || amount > 10000 || !marketplace.CanSell(item))
      {
        message = new EnumSmtp(610u);
        message.AppendBoolean(false);
        session.Send(message);
        return;
      }

      // One extra per started hundred, using float division. Example: 150 gives 150 + 2 = 152, and
      // 100 gives 101.
      int total = amount + (int)Math.Ceiling(amount / 100f);
      int itemType = 1;
      game = FlagsIntroducedNavigator.Game;
      // Entries whose Type is 'i' (wall items) are recorded with item type 2.
      if (game.Definitions.GetDefinition(item.DefinitionId).Type == 'i')
      {
        itemType++;
      }

      using (LinkEqual link = new LinkEqual(FlagsIntroducedNavigator.Database))
      {
        object stream = FlagsIntroducedNavigator.Game.Definitions.GetDefinition(item.DefinitionId).Stream;
        link.Command.Parameters.Add(new MySqlParameter(AssemblyNodeCollection.Apmstandby, stream));

        link.Command.Parameters.Add(new MySqlParameter(IdentityMetadataBase.Light, item.ExtraData));

        object[] parts = new object[17]
        {
          DebuggerPartMessage.InfoRet,
          itemId,
          AttributeServerWritten.TypeAssign,
          item.DefinitionId,
          AttributeServerWritten.TypeAssign,
          session.User.Id,
          AttributeServerWritten.TypeAssign,
          amount,
          AttributeServerWritten.TypeAssign,
          total,
          TypeManagedMap.Flag,
          FlagsIntroducedNavigator.Game.Definitions.GetDefinition(item.DefinitionId).SpriteId,
          AttributeServerWritten.TypeAssign,
          itemType,
          AttributeServerWritten.TypeAssign,
          FlagsIntroducedNavigator.UnixTime(),
          ErrorTreeNet.KeySpi
        };
        // The row is written before RemoveItem runs and before the success reply is sent.
        link.Execute(string.Concat(parts));
      }

      session.User.Inventory.RemoveItem(itemId, 0u, true);
      message = new EnumSmtp(610u);
      message.AppendBoolean(true);
      session.Send(message);
    }
  }
}
