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
                this.Collapse[(uint) row[0]] = (string) row[1];
                this.Channel[(uint) row[0]] = (int) row[2];
                this.Request[(uint) row[0]] = new List<string>();
            }
            foreach (DataRow row in link.GetTable("SELECT rank_id, right_name FROM rank_rights").Rows)
                Add(this.Request, (uint) row[0], (string) row[1]);
            foreach (DataRow row in link.GetTable("SELECT user_id, right_name FROM user_rights").Rows)
                Add(this.Memid, (uint) row[0], (string) row[1]);
        }

        private static void Add(Dictionary<uint, List<string>> rights, uint key, string right)
        {
            if (!rights.ContainsKey(key))
                rights[key] = new List<string>();
            rights[key].Add(right);
        }
    }
}
