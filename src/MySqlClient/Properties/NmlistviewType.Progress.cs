namespace MySql.Data.MySqlClient.Properties
{
    using MySql.Data.MySqlClient;
    using MySql.Data.MySqlClient.Properties;
    using MySql.Data.Types;

    public partial class NmlistviewType
    {
        /// <summary>
        /// Raises the user's achievement to a level: an unknown achievement, a level above its
        /// last or one the user already has changes nothing. The level pays its activity points
        /// and score, and its badge takes the place (and slot) of the previous level's badge.
        /// Sends 437 (id, level, badge, points, score) and the activity points (438).
        /// </summary>
        public void Unlock(ViewMethod session, uint achievementId, int level)
        {
            MibInfo info;
            TraceFromDrop user = session.User;
            if (!Achievements.TryGetValue(achievementId, out info) || level > info.Levels)
                return;
            int current;
            user.Achievements.TryGetValue(achievementId, out current);
            if (current >= level)
                return;
            int points = info.PointsOf(level);
            string badge = info.BadgeOf(level);
            user.Achievements[achievementId] = level;
            user.AchievementScore += info.Score;
            user.ActivityPoints += points;
            int slot = 0;
            string previousBadge = info.BadgeOf(current);
            BoxWeak worn = current > 0 && previousBadge != badge ? user.Badges.GetBadge(previousBadge) : null;
            if (worn != null)
            {
                slot = worn.Slot;
                user.Badges.RemoveBadge(previousBadge);
            }
            using (LinkEqual link = new LinkEqual(FlagsIntroducedNavigator.Database))
            {
                link.Command.Parameters.AddWithValue("@user", user.Id);
                link.Command.Parameters.AddWithValue("@achievement", achievementId);
                link.Command.Parameters.AddWithValue("@level", level);
                link.Command.Parameters.AddWithValue("@points", points);
                link.Command.Parameters.AddWithValue("@score", info.Score);
                link.Command.Parameters.AddWithValue("@badge", badge);
                link.Command.Parameters.AddWithValue("@slot", slot);
                link.Execute("INSERT INTO user_achievements (user_id, achievement_id, level) VALUES (@user, @achievement, @level) ON DUPLICATE KEY UPDATE level = @level");
                link.Execute("UPDATE users SET activity_points = activity_points + @points, achievement_score = achievement_score + @score WHERE id = @user");
                if (user.Badges.GetBadge(badge) == null)
                {
                    link.Execute("INSERT IGNORE INTO user_badges (user_id, badge, slot) VALUES (@user, @badge, @slot)");
                    user.Badges.Badges.Add(new BoxWeak(badge, slot));
                }
            }
            EnumSmtp message = new EnumSmtp(437u);
            message.AppendInt((int)achievementId);
            message.AppendInt(level);
            message.AppendString(badge);
            message.AppendInt(points);
            message.AppendInt(info.Score);
            session.Send(message);
            user.UpdateActivityPoints(true, points);
        }

        /// <summary>
        /// The achievement list (436): the count, then for each achievement its id, the user's
        /// level (0 for none), its number of levels and the badge of the user's next level (of
        /// the last level once all are done).
        /// </summary>
        public static EnumSmtp SerializeList(ViewMethod session)
        {
            EnumSmtp message = new EnumSmtp(436u);
            message.AppendInt(Achievements.Count);
            foreach (MibInfo info in Achievements.Values)
            {
                int level;
                session.User.Achievements.TryGetValue(info.Id, out level);
                message.AppendInt((int)info.Id);
                message.AppendInt(level);
                message.AppendInt(info.Levels);
                message.AppendString(info.BadgeOf(level < info.Levels ? level + 1 : info.Levels));
            }
            return message;
        }
    }
}
