namespace MySql.Data.MySqlClient.Properties
{
    /// <summary>
    /// An achievement: its type name, the number of levels, the badge, the activity points of
    /// level 1 and the factor each further level multiplies them by, whether the badge code ends
    /// with the level, and the score each level adds.
    /// </summary>
    public class MibInfo
    {
        public uint Id;
        public string Type;
        public int Levels;
        public string Badge;
        public int RewardPoints;
        public double RewardMultiplier;
        public bool DynamicBadge;
        public int Score;

        public MibInfo(uint id, string type, int levels, string badge, int rewardPoints, double rewardMultiplier, bool dynamicBadge, int score)
        {
            this.Id = id;
            this.Type = type;
            this.Levels = levels;
            this.Badge = badge;
            this.RewardPoints = rewardPoints;
            this.RewardMultiplier = rewardMultiplier;
            this.DynamicBadge = dynamicBadge;
            this.Score = score;
        }

        /// <summary>
        /// The badge code of a level.
        /// </summary>
        public string BadgeOf(int level)
        {
            return this.DynamicBadge ? this.Badge + level : this.Badge;
        }

        /// <summary>
        /// The activity points a level pays.
        /// </summary>
        public int PointsOf(int level)
        {
            return (int)(this.RewardPoints * global::System.Math.Pow(this.RewardMultiplier, level - 1));
        }
    }
}
