namespace MySql.Data.MySqlClient
{
    using MySql.Data.MySqlClient;
    using MySql.Data.MySqlClient.Properties;
    using MySql.Data.Types;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;

    /// <summary>
    /// The stored data of a room: Provider id, Data name, Processor description, Abbreviated
    /// type (LongData.Web: public), Protection owner name, Descr category, Bottom state (0 open,
    /// 1 doorbell, 2 password), Bmp users in it, Count most users, Cms model name, Command
    /// password, Case score, Itemchanged tags, Spi pets allowed, Replace pets may eat, Line
    /// walk through others, Cell walls hidden, Flg wall and Treeviewstate floor thickness,
    /// Parsed icon, Grid, Mime wallpaper, Locale floor, Property landscape, Signature,
    /// Optimize its event, Failure its model.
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
            message.Remove(global::System.Convert.ToInt32(this.Bottom));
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
        /// Fills the data from a row of the rooms table; the model is found from its name.
        /// </summary>
        public void Identifier(DataRow row)
        {
            this.Provider = (uint)row["id"];
            this.Data = (string)row["caption"];
            this.Processor = (string)row["description"];
            this.Abbreviated = (string)row["roomtype"];
            this.Protection = (string)row["owner"];
            this.Descr = (int)row["category"];
            this.Bottom = (int)row["state"];
            this.Bmp = (int)row["users_now"];
            this.Count = (int)row["users_max"];
            this.Cms = (string)row["model_name"];
            this.Command = (string)row["password"];
            this.Case = (int)row["score"];
            this.Itemchanged = new List<string>(((string)row["tags"]).Split(new char[] { ',' }, global::System.StringSplitOptions.RemoveEmptyEntries));
            this.Spi = (int)row["allow_pets"] == 1;
            this.Replace = (int)row["allow_pets_eat"] == 1;
            this.Line = (int)row["allow_walkthrough"] == 1;
            this.Cell = (int)row["allow_hidewall"] == 1;
            this.Flg = (int)row["wallthick"];
            this.Treeviewstate = (int)row["floorthick"];
            this.Grid = (string)row["public_ccts"];
            this.Mime = (string)row["wallpaper"];
            this.Locale = (string)row["floor"];
            this.Property = (string)row["landscape"];
            this.Parsed = new SafeCreate((int)row["icon_bg"], (int)row["icon_fg"], new Dictionary<int, int>());
            this.Failure = ((MagelistdrawparamsConverterControl)FlagsIntroducedNavigator.Owner).Set.Get(this.Cms, this.Provider);
        }
    }
}
