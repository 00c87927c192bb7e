using System;

namespace MySql.Data.MySqlClient.Properties
{
    public class SymPropertiesBox : MySql.Data.Types.IStorageBufferBuffered
    {
        public void Get(ViewMethod handler, NumberEventHost info)
        {
            DropCellCode furniture = FlagsIntroducedNavigator.Game.Quests;
            string kind = furniture.GetQuest(handler.User.Default)?.Pickup.ToLower();
            int state = 0;

            if (kind != null)
            {
                if (kind == HandlerEntry.NetDisableorientation)
                {
                    state = handler.User.Checkmark;
                }
                else if (kind == MySql.Data.Types.ProviderEntryContext.Query)
                {
                    state = handler.User.ControlCheck;
                }
                else if (kind == MySql.Data.Types.ParallelType.High)
                {
                    state = handler.User.Type;
                }
                else if (kind == DispositionData.IndexNet)
                {
                    state = handler.User.Double;
                }
            }

            if (furniture.GetQuestId(state, kind) != 0u)
            {
                furniture.Advance(furniture.GetQuestId(state, kind), handler);
            }
        }
    }
}
