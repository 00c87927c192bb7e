namespace MySql.Data.MySqlClient.Properties
{
    using System.Collections.Generic;
    using System.Data;

    public partial class ResourceTrademark
    {
        /// <summary>
        /// Loads the ranks (names and flood waits), the rights of each rank and the rights given
        /// to single users.
        /// </summary>
        public void Load(LinkEqual link)
        {
            foreach (DataRow row in link.GetTable("SELECT id, name, flood_mute_seconds FROM ranks").Rows)
            {
                this.RankNames[(uint) row[0]] = (string) row[1];
                this.FloodMuteSeconds[(uint) row[0]] = (int) row[2];
                this.RankRights[(uint) row[0]] = new List<string>();
            }
            foreach (DataRow row in link.GetTable("SELECT rank_id, right_name FROM rank_rights").Rows)
                Add(this.RankRights, (uint) row[0], (string) row[1]);
            foreach (DataRow row in link.GetTable("SELECT user_id, right_name FROM user_rights").Rows)
                Add(this.UserRights, (uint) row[0], (string) row[1]);
        }

        private static void Add(Dictionary<uint, List<string>> rights, uint id, string right)
        {
            if (!rights.ContainsKey(id))
                rights[id] = new List<string>();
            rights[id].Add(right);
        }
    }
}
