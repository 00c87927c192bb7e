namespace MySql.Data.MySqlClient
{
    using MySql.Data.MySqlClient;
    using MySql.Data.MySqlClient.Properties;
    using MySql.Data.Types;

    public partial class DropCellCode
    {
        /// <summary>
        /// The quest categories in the order of the quest list.
        /// </summary>
        private static string[] Categories()
        {
            return new string[] { HandlerEntry.NetDisableorientation, ProviderEntryContext.Query, ParallelType.High, DispositionData.IndexNet };
        }

        /// <summary>
        /// The user's count of completed quests in a category (FirstCategoryQuests, SecondCategoryQuests,
        /// ThirdCategoryQuests, FourthCategoryQuests in the order of Categories).
        /// </summary>
        private static int Done(TraceFromDrop user, string category)
        {
            if (category == HandlerEntry.NetDisableorientation)
                return user.FirstCategoryQuests;
            if (category == ProviderEntryContext.Query)
                return user.SecondCategoryQuests;
            if (category == ParallelType.High)
                return user.ThirdCategoryQuests;
            return category == DispositionData.IndexNet ? user.FourthCategoryQuests : 0;
        }

        /// <summary>
        /// Loads the quests.
        /// </summary>
        public void Load(LinkEqual link)
        {
            System.Collections.Generic.List<AccessibleKey> quests = new System.Collections.Generic.List<AccessibleKey>();
            foreach (System.Data.DataRow row in link.GetTable("SELECT id, category, data, goal, series_number, reward FROM quests ORDER BY category, series_number").Rows)
                quests.Add(new AccessibleKey((uint)row[0], (string)row[1], (string)row[2], (int)row[3], (int)row[4], (int)row[5]));
            this.Quests = quests;
        }

        /// <summary>
        /// Sets the user's per-category counts from the completed quests (CompletedQuestIds), and LatestQuestId,
        /// the quest whose category the next quest follows: the current one, else the last done.
        /// </summary>
        public void Counts(TraceFromDrop user)
        {
            user.FirstCategoryQuests = user.SecondCategoryQuests = user.ThirdCategoryQuests = user.FourthCategoryQuests = 0;
            foreach (uint id in user.CompletedQuestIds)
            {
                AccessibleKey quest = this.GetQuest(id);
                string category = quest == null ? null : quest.Category.ToLower();
                if (category == HandlerEntry.NetDisableorientation)
                    user.FirstCategoryQuests++;
                else if (category == ProviderEntryContext.Query)
                    user.SecondCategoryQuests++;
                else if (category == ParallelType.High)
                    user.ThirdCategoryQuests++;
                else if (category == DispositionData.IndexNet)
                    user.FourthCategoryQuests++;
            }
            user.LatestQuestId = user.QuestId != 0 ? user.QuestId : (user.CompletedQuestIds.Count > 0 ? user.CompletedQuestIds[user.CompletedQuestIds.Count - 1] : 0);
        }

        /// <summary>
        /// For the user's current quest (after AddProgress counted a step): when the progress reaches
        /// the goal the quest is done: it joins the completed ones, pays its reward in activity
        /// points and the user has no current quest; 801 (the quest) is sent. Any other quest
        /// becomes the current one, from no progress. Either way the quest list (800) follows.
        /// </summary>
        public void Advance(uint questId, ViewMethod session)
        {
            AccessibleKey quest = this.GetQuest(questId);
            TraceFromDrop user = session.User;
            if (quest == null)
                return;
            if (user.QuestId == questId && user.QuestProgress < quest.Goal)
            {
                session.Send(this.SerializeQuestList(session));
                return;
            }
            using (LinkEqual link = new LinkEqual(FlagsIntroducedNavigator.Database))
            {
                link.Command.Parameters.AddWithValue("@user", user.Id);
                link.Command.Parameters.AddWithValue("@quest", questId);
                link.Command.Parameters.AddWithValue("@reward", quest.Reward);
                if (user.QuestId == questId)
                {
                    link.Execute("INSERT IGNORE INTO user_quests (user_id, quest_id) VALUES (@user, @quest)");
                    link.Execute("UPDATE users SET quest_id = 0, quest_progress = 0, activity_points = activity_points + @reward WHERE id = @user");
                    if (!user.CompletedQuestIds.Contains(questId))
                        user.CompletedQuestIds.Add(questId);
                    user.QuestId = 0;
                    user.QuestProgress = 0;
                    this.Counts(user);
                    user.LatestQuestId = questId;
                    user.ActivityPoints += quest.Reward;
                    EnumSmtp done = new EnumSmtp(801u);
                    quest.Serialize(done, session, true);
                    session.Send(done);
                    user.UpdateActivityPoints(true, quest.Reward);
                }
                else
                {
                    link.Execute("UPDATE users SET quest_id = @quest, quest_progress = 0 WHERE id = @user");
                    user.QuestId = questId;
                    user.QuestProgress = 0;
                    user.LatestQuestId = questId;
                }
            }
            session.Send(this.SerializeQuestList(session));
        }

        /// <summary>
        /// One entry per category: the user's next quest in it, or its last once all are done (a
        /// category without quests writes a blank entry).
        /// </summary>
        public void SerializeCategories(ViewMethod session, EnumSmtp message)
        {
            foreach (string category in Categories())
            {
                int done = Done(session.User, category);
                AccessibleKey quest = this.GetQuest(this.GetQuestId(done, category));
                if (quest == null)
                    quest = this.GetQuest(this.GetQuestId(done - 1, category));
                if (quest != null)
                    quest.Serialize(message, session, false);
                else
                    AccessibleKey.Blank(message, category);
            }
        }
    }
}
