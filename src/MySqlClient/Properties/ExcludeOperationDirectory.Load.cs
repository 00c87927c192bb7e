namespace MySql.Data.MySqlClient.Properties
{
    using MySql.Data.MySqlClient;
    using MySql.Data.Types;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;

    public partial class ExcludeOperationDirectory
    {
        /// <summary>
        /// Loads the bots with their speech lines and replies (keywords separated by ';').
        /// </summary>
        public void Load(LinkEqual link)
        {
            Dictionary<uint, ModuleSafe> bots = new Dictionary<uint, ModuleSafe>();
            foreach (DataRow row in link.GetTable("SELECT id, room_id, name, motto, look, x, y, z, rotation FROM bots").Rows)
                bots[(uint)row[0]] = new ModuleSafe { Id = (uint)row[0], RoomId = (uint)row[1], Name = (string)row[2], Motto = (string)row[3], Look = (string)row[4], X = (int)row[5], Y = (int)row[6], Z = (double)row[7], Rotation = (int)row[8], Speech = new ArrayList() };
            foreach (DataRow row in link.GetTable("SELECT id, bot_id, text, shout FROM bot_speech ORDER BY id").Rows)
                if (bots.ContainsKey((uint)row[1]))
                    bots[(uint)row[1]].Speech.Add(new SlimText((string)row[2], row[3].ToString() == ToolTray.Isolation, (uint)row[0]));
            foreach (DataRow row in link.GetTable("SELECT bot_id, keywords, response, response_type, serve_id FROM bot_responses ORDER BY id").Rows)
            {
                if (!bots.ContainsKey((uint)row[0]))
                    continue;
                CertificateQuota reply = new CertificateQuota { Response = (string)row[2], ResponseType = (string)row[3], ServeId = (int)row[4] };
                foreach (string keyword in ((string)row[1]).ToLower().Split(';'))
                    if (keyword.Trim().Length > 0)
                        reply.Keywords.Add(keyword.Trim());
                bots[(uint)row[0]].Responses.Add(reply);
            }
            lock (this.Bots)
            {
                this.Bots.Clear();
                this.Bots.AddRange(bots.Values);
            }
        }
    }
}
