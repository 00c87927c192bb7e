namespace MySql.Data.Types
{
    using MySql.Data.MySqlClient;
    using MySql.Data.MySqlClient.Properties;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;

    public partial class Version
    {
        /// <summary>
        /// Loads the offers, the pages (in their order, each with its offers) and the recycler
        /// prizes. Offers whose furniture definition is unknown are left out. Run CacheMessages
        /// afterwards.
        /// </summary>
        public void Load(LinkEqual link)
        {
            Hashtable items = new Hashtable();
            foreach (DataRow row in link.GetTable("SELECT id, page_id, furniture_id, name, cost_credits, cost_activity_points, amount FROM catalog_items ORDER BY id").Rows)
            {
                if (FlagsIntroducedNavigator.Game.Definitions.GetDefinition((uint) row[2]) != null)
                    items[(uint) row[0]] = new RuntimeClockCipher((uint) row[0], (int) row[1], (uint) row[2], (string) row[3], (int) row[4], (int) row[5], (int) row[6]);
            }
            Dictionary<int, ReferenceInformation> pages = new Dictionary<int, ReferenceInformation>();
            foreach (DataRow row in link.GetTable("SELECT * FROM catalog_pages ORDER BY order_num, id").Rows)
            {
                pages[(int) row["id"]] = new ReferenceInformation((int) row["id"], (int) row["parent_id"], (string) row["caption"],
                    row["visible"].ToString() == ToolTray.Isolation, row["enabled"].ToString() == ToolTray.Isolation, (uint) row["min_rank"],
                    row["club_only"].ToString() == ToolTray.Isolation, (int) row["icon_color"], (int) row["icon_image"], (string) row["layout"],
                    (string) row["page_headline"], (string) row["page_teaser"], (string) row["page_special"], (string) row["page_text1"],
                    (string) row["page_text2"], (string) row["page_text_details"], (string) row["page_text_teaser"],
                    (string) row["page_link_description"], (string) row["page_link_pagename"], ref items);
            }
            List<CollectionName> prizes = new List<CollectionName>();
            foreach (DataRow row in link.GetTable("SELECT id, amount, furniture_id, level FROM recycler_rewards ORDER BY id").Rows)
                prizes.Add(new CollectionName((uint) row[0], (uint) row[1], (uint) row[2], (uint) row[3]));
            this.Pages = pages;
            this.RecyclerRewards = prizes;
        }
    }
}
