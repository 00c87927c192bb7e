namespace MySql.Data.MySqlClient
{
    using MySql.Data.MySqlClient.Properties;
    using MySql.Data.Types;
    using System.Collections;
    using System.Collections.Generic;

    public class ReadFile : Hashtable
    {
        public bool ContainsKey(uint key)
        {
            return base.ContainsKey(key);
        }

        public void Remove(uint key)
        {
            base.Remove(key);
        }

        public object this[uint key]
        {
            get { return base[key]; }
            set { base[key] = value; }
        }

        /// <summary>
        /// A copy of the loaded rooms to enumerate while rooms come and go.
        /// </summary>
        public ConvertFileWork Snapshot()
        {
            lock (this.SyncRoot)
                return new ConvertFileWork(this);
        }
    }

    /// <summary>
    /// A teleport into another room, queued in First.Teleports: the user's room entry, the user,
    /// the room and the item it arrives on. First.RunTeleports carries it out.
    /// </summary>
    public class StyleDataEvent
    {
        public RoomEntry Entry;
        public TraceFromDrop User;
        public uint RoomId;
        public uint ItemId;

        public StyleDataEvent(RoomEntry entry, TraceFromDrop user, uint roomId, uint itemId)
        {
            this.Entry = entry;
            this.User = user;
            this.RoomId = roomId;
            this.ItemId = itemId;
        }
    }

    public class SafeCreate
    {
        public int Background;
        public int Foreground;
        public Dictionary<int, int> Items;

        public SafeCreate(int background, int foreground, Dictionary<int, int> items)
        {
            this.Background = background;
            this.Foreground = foreground;
            this.Items = items;
        }
    }

    /// <summary>
    /// A tile an item covers.
    /// </summary>
    public class TypeListenerSection : StateParametersList
    {
        public TypeListenerSection(int x, int y) : base(x, y)
        {
        }
    }

    public enum ObjectField
    {
        Net,
    }

    public enum SponsorHuffmanGlyph
    {
        Serialization,
    }

    /// <summary>
    /// A pet's save state: Frerr saved, Lpfn changed (its row is updated), Metadata new (its row
    /// is inserted).
    /// </summary>
    public enum TypeFamiliesHandler
    {
        Frerr,
        Lpfn,
        Metadata,
    }

    public class Operator
    {
    }

    public class AuditTag
    {
    }

    public static class NameAdapterEntry
    {
        /// <summary>
        /// A number as the text of its wire encoding.
        /// </summary>
        public static string Encode(int value)
        {
            return FlagsIntroducedNavigator.Encoding.GetString(WireInt.Encode(value));
        }
    }

    /// <summary>
    /// The room's mood light: its presets (Presets) and the one in use (CurrentPreset).
    /// </summary>
    public class RoomLight
    {
        public List<SupportNtlmHandler> Presets;
        public int CurrentPreset;
    }
}

namespace MySql.Data.MySqlClient.Properties
{
    using MySql.Data.MySqlClient;

    public class StateParametersList
    {
        public int X;
        public int Y;

        public StateParametersList(int x, int y)
        {
            this.X = x;
            this.Y = y;
        }

        public static bool SameTile(StateParametersList a, StateParametersList b)
        {
            return a.X == b.X && a.Y == b.Y;
        }
    }

    public class TargetedStatusTool
    {
    }

    public class TopEncodePadding
    {
    }

    public static class ActiveNamesItem
    {
        public static System.Collections.Generic.Dictionary<string, string> Words = new System.Collections.Generic.Dictionary<string, string>();

        /// <summary>
        /// Loads the word filter: each word and what it is replaced with.
        /// </summary>
        public static void Load(LinkEqual link)
        {
            Words.Clear();
            foreach (System.Data.DataRow row in link.GetTable("SELECT word, replacement FROM wordfilter").Rows)
                Words[(string) row[0]] = (string) row[1];
        }

        /// <summary>
        /// The text with every filtered word replaced, whatever its case.
        /// </summary>
        public static string Filter(string text)
        {
            foreach (System.Collections.Generic.KeyValuePair<string, string> word in Words)
                text = System.Text.RegularExpressions.Regex.Replace(text, System.Text.RegularExpressions.Regex.Escape(word.Key), word.Value.Replace("$", "$$"), System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            return text;
        }

        /// <summary>
        /// Whether a word is a link: it starts with one of the markers chat looks for.
        /// </summary>
        public static bool IsLink(string word)
        {
            string lower = word.ToLower();
            return lower.StartsWith(EnumerableArray.ItemCmdid) || lower.StartsWith(FrameCommonAssembly.WindowValue) || lower.StartsWith(HandlerControl.FileCalg);
        }

        /// <summary>
        /// The chat command hand-off: whether the text after the command marker was a command it
        /// carried out. The code names no command, so none is taken and the text goes on as chat.
        /// </summary>
        public static bool TryCommand(ViewMethod session, string text)
        {
            return false;
        }
    }

    /// <summary>
    /// The check of a new look: the gender is M or F and the figure is a list of parts joined by
    /// dots, each a two-letter set followed by its numbers ("hd-180-1.ch-210-66").
    /// </summary>
    public static class AttributeEnumerable
    {
        public static bool IsValid(string figure, string gender)
        {
            return (gender == "M" || gender == "F") && figure.Length <= 255
                && System.Text.RegularExpressions.Regex.IsMatch(figure, "^[a-z]{2}(-[0-9]+)+(\\.[a-z]{2}(-[0-9]+)+)*$");
        }
    }
}

namespace MySql.Data.Types
{
    using MySql.Data.MySqlClient.Properties;

    /// <summary>
    /// The walking map of a room (RightHandle.BuildMap builds it): a tile's height, or 255 where
    /// no unit may stand; outside the map every tile is 255.
    /// </summary>
    public class EmptyPermissionData
    {
        public byte[,] Grid;

        public EmptyPermissionData(int width, int length)
        {
            this.Grid = new byte[width, length];
        }

        public byte GetHeight(int x, int y)
        {
            if (x < 0 || y < 0 || x >= this.Grid.GetLength(0) || y >= this.Grid.GetLength(1))
                return byte.MaxValue;
            return this.Grid[x, y];
        }
    }

    public enum VerticalScreen
    {
        Right,
        Get,
    }

    public class Tab
    {
    }

    public class ThumbArgsItem
    {
    }

    /// <summary>
    /// The wired trigger "score reached": with rights, its settings dialog (650, a trigger's, laid
    /// out as Action's) with one number, Entries (the score).
    /// </summary>
    public class Type : MySql.Data.MySqlClient.ArrayInternalElement
    {
        protected virtual uint Dialog
        {
            get { return 650u; }
        }

        public override void OnPlace(ViewMethod session, MySql.Data.MySqlClient.CertDefinitionCached item) { }
        public override void OnRemove(ViewMethod session, MySql.Data.MySqlClient.CertDefinitionCached item) { }
        public override void OnUse(ViewMethod session, MySql.Data.MySqlClient.CertDefinitionCached item, int request, bool rights)
        {
            if (!rights || session == null)
                return;
            EnumSmtp dialog = new EnumSmtp(this.Dialog);
            dialog.AppendInt(0);
            dialog.AppendInt(5);
            dialog.AppendInt(0);
            dialog.AppendInt(item.GetDefinition().SpriteId);
            dialog.AppendInt((int)item.Id);
            dialog.AppendString(MySql.Data.MySqlClient.ArgsEnumerator.Builder);
            dialog.AppendInt(1);
            dialog.AppendInt(item.Entries.Length > 0 ? System.Convert.ToInt32(item.Entries) : 0);
            dialog.AppendInt(0);
            dialog.AppendInt(0);
            dialog.AppendString(MySql.Data.MySqlClient.ArgsEnumerator.Builder);
            session.Send(dialog);
        }
    }
}
