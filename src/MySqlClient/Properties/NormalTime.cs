using MySql.Data.Types;

namespace MySql.Data.MySqlClient.Properties
{
  public class NormalTime : IStorageBufferBuffered
  {
    public void Handle(ViewMethod session, NumberEventHost request)
    {
      RightHandle room = FlagsIntroducedNavigator.Game.Rooms.GetRoom(session.User.RoomId);
      if (room == null) return;
      // Unknown item ids are ignored without a reply.
      CertDefinitionCached item = room.GetItem((uint)request.ReadInt());
      if (item == null) return;

      bool hasRights = false;
      if (room.HasRights(session, false))
        hasRights = true;
      // The item's own handler always runs first, whether or not the HasRights check passes.
      item.GetHandler().OnUse(session, item, request.ReadInt(), hasRights);

      // Handle 12 triggers its event for any item and skips the type checks below.
      if (session.User.QuestId == 12)
      {
        FlagsIntroducedNavigator.Game.Quests.AddProgress(12, session);
        return;
      }

      // Other handles fire only when the item's ItemName value matches the text for that handle.
      switch (session.User.QuestId)
      {
        case 18:
          if (item.GetDefinition().ItemName == OptionalArgs.TextDatagridviewuserdeletedrow)
            FlagsIntroducedNavigator.Game.Quests.AddProgress(18, session);
          break;
        case 20:
          if (item.GetDefinition().ItemName.Contains(MibRead.Bottom))
            FlagsIntroducedNavigator.Game.Quests.AddProgress(20, session);
          break;
        case 21:
          if (item.GetDefinition().ItemName.Contains(CertItemCell.LeftVft))
            FlagsIntroducedNavigator.Game.Quests.AddProgress(21, session);
          break;
        case 22:
          if (item.GetDefinition().ItemName.Contains(ColorAttributeValue.Sharing))
            FlagsIntroducedNavigator.Game.Quests.AddProgress(22, session);
          break;
        case 23:
          if (item.GetDefinition().ItemName.Contains(AttributeRuntime.Ttm))
            FlagsIntroducedNavigator.Game.Quests.AddProgress(23, session);
          break;
        case 24:
          if (item.GetDefinition().ItemName.Contains(EventModule.Plain))
            FlagsIntroducedNavigator.Game.Quests.AddProgress(24, session);
          break;
      }
    }
  }
}
