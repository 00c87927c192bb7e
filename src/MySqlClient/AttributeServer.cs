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
        public string Type;
        public int UserCount;
        public object State;
        public int Score;
        public bool HideWalls;
        public string ModelName;
        public string Password;
        public int MaxUsers;
        public string Name;
        public int Category;
        public LogPermissionWindows Model;
        public int Flg;
        public string Grid;
        public List<string> Tags;
        public bool AllowWalkthrough;
        public string Floor;
        public string Wallpaper;
        public HandleReadPerf Event;
        public SafeCreate Icon;
        public string Description;
        public string Landscape;
        public string Owner;
        public uint Id;
        public bool AllowPetsEat;
        public int Signature;
        public bool AllowPets;
        public bool Startindent;
        public int Treeviewstate;

        /// <summary>
        /// Writes the room: id, name, owner, state, users in it, most users, description, score
        /// and category; with tags, also the count of its tags and each tag.
        /// </summary>
        public void Serialize(EnumSmtp message, bool tags)
        {
            message.AppendInt((int)this.Id);
            message.AppendString(this.Name);
            message.AppendString(this.Owner);
            message.AppendString((string)this.State);
            message.AppendInt(this.UserCount);
            message.AppendInt(this.MaxUsers);
            message.AppendString(this.Description);
            message.AppendInt(this.Score);
            message.AppendInt(this.Category);
            if (!tags)
                return;
            message.AppendInt(this.Tags.Count);
            foreach (string tag in this.Tags)
                message.AppendString(tag);
        }

        /// <summary>
        /// Fills the data from a row of the rooms table; the model is found from its name. The
        /// icon column holds "background|foreground|position,item|position,item...".
        /// </summary>
        public void Load(DataRow row)
        {
            this.Id = (uint)row["id"];
            this.Type = (string)row["type"];
            this.Name = (string)row["name"];
            this.Description = (string)row["description"];
            this.Owner = (string)row["owner"];
            this.State = (string)row["state"];
            this.Password = (string)row["password"];
            this.ModelName = (string)row["model"];
            this.Category = (int)row["category"];
            this.Score = (int)row["score"];
            this.UserCount = (int)row["users_now"];
            this.MaxUsers = (int)row["users_max"];
            this.Tags = new List<string>(((string)row["tags"]).Split(new char[] { ',' }, global::System.StringSplitOptions.RemoveEmptyEntries));
            string[] icon = ((string)row["icon"]).Split('|');
            Dictionary<int, int> items = new Dictionary<int, int>();
            for (int i = 2; i < icon.Length; i++)
            {
                string[] item = icon[i].Split(',');
                items[int.Parse(item[0])] = int.Parse(item[1]);
            }
            this.Icon = new SafeCreate(icon.Length > 1 ? int.Parse(icon[0]) : 1, icon.Length > 1 ? int.Parse(icon[1]) : 1, items);
            this.Wallpaper = (string)row["wallpaper"];
            this.Floor = (string)row["floor"];
            this.Landscape = (string)row["landscape"];
            this.AllowPets = row["allow_pets"].ToString() == ToolTray.Isolation;
            this.AllowPetsEat = row["allow_pets_eat"].ToString() == ToolTray.Isolation;
            this.AllowWalkthrough = row["allow_walkthrough"].ToString() == ToolTray.Isolation;
            this.HideWalls = row["hide_walls"].ToString() == ToolTray.Isolation;
            this.Grid = ArgsEnumerator.Builder;
            this.Model = FlagsIntroducedNavigator.Game.Rooms.GetModel(this.ModelName, this.Id);
        }
    }
}
