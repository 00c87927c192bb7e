namespace MySql.Data.Types
{
    using MySql.Data.MySqlClient;
    using MySql.Data.MySqlClient.Properties;
    using System.Data;

    public partial class ComponentsArgsEvent
    {
        /// <summary>
        /// Loads the help categories (Categories) and their topics (Topics, by topic id).
        /// </summary>
        public void Load(LinkEqual link)
        {
            this.Categories.Clear();
            this.Topics.Clear();
            foreach (DataRow row in link.GetTable("SELECT id, caption FROM help_categories ORDER BY id").Rows)
                this.Categories[(uint) row[0]] = new AttributeCapResource((uint) row[0], (string) row[1]);
            foreach (DataRow row in link.GetTable("SELECT id, category_id, title, body FROM help_topics ORDER BY id").Rows)
                this.Topics[(uint) (int) row[0]] = new AccessItem { Id = (int) row[0], CategoryId = (uint) row[1], Title = (string) row[2], Body = (string) row[3] };
        }
    }
}
