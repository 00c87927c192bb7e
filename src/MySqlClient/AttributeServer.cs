namespace MySql.Data.MySqlClient
{
    using MySql.Data.MySqlClient;
    using MySql.Data.MySqlClient.Properties;
    using MySql.Data.Types;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;

    /// <summary>
    /// The stored data of a room, read from its row of the rooms table (Load) or copied from the
    /// loaded room: Type LongData.Web is a public room; State is "open", "locked" (a doorbell) or
    /// "password"; Flg and Treeviewstate are the wall and floor thickness; Event is its event and
    /// Model its model.
    /// </summary>
    public class AttributeServer
    {
        public string Abbreviated;
        public int Bmp;
        public object Bottom;
        public int Case;
        public bool Cell;
        public string Cms;
        public string Command;
        public int Count;
        public string Data;
        public int Descr;
        public LogPermissionWindows Failure;
        public int Flg;
        public string Grid;
        public List<string> Itemchanged;
        public bool Line;
        public string Locale;
        public string Mime;
        public HandleReadPerf Optimize;
        public SafeCreate Parsed;
        public string Processor;
        public string Property;
        public string Protection;
        public uint Provider;
        public bool Replace;
        public int Signature;
        public bool Spi;
        public bool Startindent;
        public int Treeviewstate;

        /// <summary>
        /// Writes the room: id, name, owner, state, users in it, most users, description, score
        /// and category; with tags, also the count of its tags and each tag.
        /// </summary>
        public void Content(EnumSmtp message, bool tags)
        {
            message.Remove((int)this.Provider);
            message.Remove(this.Data);
            message.Remove(this.Protection);
            message.Remove((string)this.Bottom);
            message.Remove(this.Bmp);
            message.Remove(this.Count);
            message.Remove(this.Processor);
            message.Remove(this.Case);
            message.Remove(this.Descr);
            if (!tags)
                return;
            message.Remove(this.Itemchanged.Count);
            foreach (string tag in this.Itemchanged)
                message.Remove(tag);
        }

        /// <summary>
        /// Fills the data from a row of the rooms table; the model is found from its name. The
        /// icon column holds "background|foreground|position,item|position,item...".
        /// </summary>
        public void Identifier(DataRow row)
        {
            this.Provider = (uint)row["id"];
            this.Abbreviated = (string)row["type"];
            this.Data = (string)row["name"];
            this.Processor = (string)row["description"];
            this.Protection = (string)row["owner"];
            this.Bottom = (string)row["state"];
            this.Command = (string)row["password"];
            this.Cms = (string)row["model"];
            this.Descr = (int)row["category"];
            this.Case = (int)row["score"];
            this.Bmp = (int)row["users_now"];
            this.Count = (int)row["users_max"];
            this.Itemchanged = new List<string>(((string)row["tags"]).Split(new char[] { ',' }, global::System.StringSplitOptions.RemoveEmptyEntries));
            string[] icon = ((string)row["icon"]).Split('|');
            Dictionary<int, int> items = new Dictionary<int, int>();
            for (int i = 2; i < icon.Length; i++)
            {
                string[] item = icon[i].Split(',');
                items[int.Parse(item[0])] = int.Parse(item[1]);
            }
            this.Parsed = new SafeCreate(icon.Length > 1 ? int.Parse(icon[0]) : 1, icon.Length > 1 ? int.Parse(icon[1]) : 1, items);
            this.Mime = (string)row["wallpaper"];
            this.Locale = (string)row["floor"];
            this.Property = (string)row["landscape"];
            this.Spi = row["allow_pets"].ToString() == ToolTray.Isolation;
            this.Replace = row["allow_pets_eat"].ToString() == ToolTray.Isolation;
            this.Line = row["allow_walkthrough"].ToString() == ToolTray.Isolation;
            this.Cell = row["hide_walls"].ToString() == ToolTray.Isolation;
            this.Grid = ArgsEnumerator.Builder;
            this.Failure = FlagsIntroducedNavigator.Game.Set.GetModel(this.Cms, this.Provider);
        }
    }
}
