using System;

namespace MySql.Data.MySqlClient.Properties
{
    public class SymPropertiesBox : MySql.Data.Types.IStorageBufferBuffered
    {
        public void Get(ViewMethod session, NumberEventHost request)
        {
            DropCellCode quests = FlagsIntroducedNavigator.Game.Quests;
            string category = quests.GetQuest(session.User.Default)?.Pickup.ToLower();
            int completed = 0;

            if (category != null)
            {
                if (category == HandlerEntry.NetDisableorientation)
                {
                    completed = session.User.Checkmark;
                }
                else if (category == MySql.Data.Types.ProviderEntryContext.Query)
                {
                    completed = session.User.ControlCheck;
                }
                else if (category == MySql.Data.Types.ParallelType.High)
                {
                    completed = session.User.Type;
                }
                else if (category == DispositionData.IndexNet)
                {
                    completed = session.User.Double;
                }
            }

            if (quests.GetQuestId(completed, category) != 0u)
            {
                quests.Advance(quests.GetQuestId(completed, category), session);
            }
        }
    }
}
