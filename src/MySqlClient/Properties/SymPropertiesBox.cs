/*
 * Advances the user's quest progress within the category of their latest quest. The lowercased
 * category picks one of four per-category completed counts, and that count and the category are
 * used to look up the next quest id.
 */
using System;

namespace MySql.Data.MySqlClient.Properties
{
    public class SymPropertiesBox : MySql.Data.Types.IStorageBufferBuffered
    {
        public void Handle(ViewMethod session, NumberEventHost request)
        {
            DropCellCode quests = FlagsIntroducedNavigator.Game.Quests;
            // A missing quest makes the category null, so the count stays 0 and the lookup below
            // runs with a null category.
            string category = quests.GetQuest(session.User.LatestQuestId)?.Category.ToLower();
            int completed = 0;

            if (category != null)
            {
                if (category == HandlerEntry.NetDisableorientation)
                {
                    completed = session.User.FirstCategoryQuests;
                }
                else if (category == MySql.Data.Types.ProviderEntryContext.Query)
                {
                    completed = session.User.SecondCategoryQuests;
                }
                else if (category == MySql.Data.Types.ParallelType.High)
                {
                    completed = session.User.ThirdCategoryQuests;
                }
                else if (category == DispositionData.IndexNet)
                {
                    completed = session.User.FourthCategoryQuests;
                }
            }

            // An id of 0 means no quest to advance, and nothing happens. The lookup runs again
            // with the same arguments to get the id that is passed on.
            if (quests.GetQuestId(completed, category) != 0u)
            {
                quests.Advance(quests.GetQuestId(completed, category), session);
            }
        }
    }
}
