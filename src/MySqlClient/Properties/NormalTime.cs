using MySql.Data.Types;

namespace MySql.Data.MySqlClient.Properties
{
  public class NormalTime : IStorageBufferBuffered
  {
    public void Get(ViewMethod cmd, NumberEventHost param)
    {
      RightHandle manager = FlagsIntroducedNavigator.Game.Rooms.GetRoom(cmd.User.Msg);
      if (manager == null) return;
      // Unknown item ids are ignored without a reply.
      CertDefinitionCached eh = manager.GetUpdate((uint)param.ReadInt());
      if (eh == null) return;

      bool gdiPlus = false;
      if (manager.Hash(cmd, false))
        gdiPlus = true;
      // The item's own handler always runs first, whether or not the Hash check passes.
      eh.GetHandler().OnUse(cmd, eh, param.ReadInt(), gdiPlus);

      // Handle 12 triggers its event for any item and skips the type checks below.
      if (cmd.User.Handle == 12)
      {
        FlagsIntroducedNavigator.Game.Quests.AddProgress(12, cmd);
        return;
      }

      // Other handles fire only when the item's Center value matches the text for that handle.
      switch (cmd.User.Handle)
      {
        case 18:
          if (eh.GetDefinition().ItemName == OptionalArgs.TextDatagridviewuserdeletedrow)
            FlagsIntroducedNavigator.Game.Quests.AddProgress(18, cmd);
          break;
        case 20:
          if (eh.GetDefinition().ItemName.Contains(MibRead.Bottom))
            FlagsIntroducedNavigator.Game.Quests.AddProgress(20, cmd);
          break;
        case 21:
          if (eh.GetDefinition().ItemName.Contains(CertItemCell.LeftVft))
            FlagsIntroducedNavigator.Game.Quests.AddProgress(21, cmd);
          break;
        case 22:
          if (eh.GetDefinition().ItemName.Contains(ColorAttributeValue.Sharing))
            FlagsIntroducedNavigator.Game.Quests.AddProgress(22, cmd);
          break;
        case 23:
          if (eh.GetDefinition().ItemName.Contains(AttributeRuntime.Ttm))
            FlagsIntroducedNavigator.Game.Quests.AddProgress(23, cmd);
          break;
        case 24:
          if (eh.GetDefinition().ItemName.Contains(EventModule.Plain))
            FlagsIntroducedNavigator.Game.Quests.AddProgress(24, cmd);
          break;
      }
    }
  }
}
