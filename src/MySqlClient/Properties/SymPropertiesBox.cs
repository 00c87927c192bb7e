using System;

namespace MySql.Data.MySqlClient.Properties
{
    public class SymPropertiesBox : MySql.Data.Types.IStorageBufferBuffered
    {
        public void Get(ViewMethod handler, NumberEventHost info)
        {
            DropCellCode furniture = FlagsIntroducedNavigator.Game.NetFlag;
            string kind = furniture.GetQuest(handler.Ignore.Default)?.Pickup.ToLower();
            int state = 0;

            if (kind != null)
            {
                if (kind == HandlerEntry.NetDisableorientation)
                {
                    state = handler.Ignore.Checkmark;
                }
                else if (kind == MySql.Data.Types.ProviderEntryContext.Query)
                {
                    state = handler.Ignore.ControlCheck;
                }
                else if (kind == MySql.Data.Types.ParallelType.High)
                {
                    state = handler.Ignore.Type;
                }
                else if (kind == DispositionData.IndexNet)
                {
                    state = handler.Ignore.Double;
                }
            }

            if (furniture.GetQuestId(state, kind) != 0u)
            {
                furniture.Advance(furniture.GetQuestId(state, kind), handler);
            }
        }
    }
}
