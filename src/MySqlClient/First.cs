 using MySql.Data.MySqlClient.Properties;
using MySql.Data.Types;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;

namespace MySql.Data.MySqlClient
{
    public partial class First
    {
        public Task Type;
        public readonly object None = new object();
        public List<uint> Operation = new List<uint>();
        public readonly int Image = 15;
        public DateTime Noseek;
        public Dictionary<string, LogPermissionWindows> Object = new Dictionary<string, LogPermissionWindows>();
        public Hashtable Neg = new Hashtable();
        public List<AttributeServer> Shortcut;
        public List<StyleDataEvent> Version = new List<StyleDataEvent>();
        public List<uint> Allowed = new List<uint>();
        public ReadFile Dtm = new ReadFile();
        
        /// <summary>
        /// Starts the background task as soon as the cache is built, so Current runs alongside
        /// whatever the caller does next with this instance.
        /// </summary>
        public First()
        {
            Type = new Task(Current);
            Type.Start();
        }

        /// <summary>
        /// Rebuilds Shortcut from scratch by running one query per level, 0 through 11, and merging
        /// every returned row into one list.
        /// </summary>
        public void Contains()
        {
            string info = UserValue.Info;
            if (!BarElement.Blue)
                Console.WriteLine(info);
            Shortcut = new List<AttributeServer>();
            using (var i = new LinkEqual(FlagsIntroducedNavigator.Database))
            {
                for (int level = 0; level < 12; level++)
                {
                    // The level number is concatenated between two fixed fragments, so each pass
                    // issues a different query text; twelve passes mean twelve round trips on one
                    // connection.
                    foreach (DataRow row in i.Except(SimpleStandard.String + level + BuiltControlComponent.Locale).Rows)
                    {
                        // Remove reuses an entry already held in Neg for the same key, so rows
                        // that share a key across levels add the same object more than once.
                        Shortcut.Add(Remove((uint)row[TerminatorSafe.Upgrade], row));
                    }
                }
            }
        }

        /// <summary>
        /// Linear scan of Shortcut; it throws if Contains has not yet run, because Shortcut is only
        /// assigned there.
        /// </summary>
        public bool TypeTip(uint value)
        {
            foreach (var obj in Shortcut)
            {
                if (obj.Provider == value)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Only keys other than FontSpilled.Securechannel are served from the Object dictionary,
        /// and an unknown key yields null. That one key is instead built fresh from the database on
        /// each call and never cached.
        /// </summary>
        public LogPermissionWindows Get(string pchostinfo, uint column)
        {
            if (pchostinfo != FontSpilled.Securechannel)
            {
                if (!Object.ContainsKey(pchostinfo))
                {
                    return null;
                }
                return Object[pchostinfo];
            }

            DataRow row;
            using (var i = new LinkEqual(FlagsIntroducedNavigator.Database))
            {
                row = i.GetMetadata(AttributeList.Max + column + StreamClass.End);
            }
            // The casts assume the row columns hold exactly int, int and double; a different
            // column type throws InvalidCastException. A missing row yields null, as an unknown key does.
            if (row == null)
                return null;
            return new LogPermissionWindows(FontSpilled.Securechannel, (int)row[ControlWell.Format], (int)row[ControlSocket.Handled], (double)row[FieldItem.Timeout], 2, (string)row[ExceptionViewCategory.Service], ArgsEnumerator.Builder, false);
        }

        /// <summary>
        /// Always returns an entry. When Base finds nothing, a default entry keyed by roomId is built
        /// and returned but not stored, so the next call builds a new one.
        /// </summary>
        public AttributeServer Union(uint name)
        {
            if (Base(name) == null)
            {
                AttributeServer category = new AttributeServer();
                category.Provider = name;
                category.Data = InfoMember.Message;
                category.Processor = ItemCounterReference.Back;
                category.Abbreviated = ContextChannelAlgorithm.Ctlcolor;
                category.Protection = ItemCounterReference.Back;
                category.Descr = 0;
                category.Bmp = 0;
                category.Count = 0;
                category.Cms = WriterCategoryDefault.Windows;
                category.Command = ArgsEnumerator.Builder;
                category.Case = 0;
                category.Itemchanged = new List<string>();
                category.Spi = true;
                category.Replace = false;
                category.Line = true;
                category.Cell = false;
                category.Flg = 0;
                category.Treeviewstate = 0;
                category.Grid = ArgsEnumerator.Builder;
                category.Mime = ResourceLabel.Pixel;
                category.Locale = ResourceLabel.Pixel;
                category.Property = ResourceLabel.Pixel;
                category.Optimize = null;
                category.Signature = 0;
                category.Startindent = false;
                category.Parsed = new SafeCreate(1, 1, new Dictionary<int, int>());
                // Model is looked up from ModelName and the key, so it is set after both ModelName
                // and Id.
                category.Failure = FlagsIntroducedNavigator.Game.Set.Get(category.Cms, name);
                return category;
            }
            // Calls Base again. An entry loaded from the database was stored in Neg by the first
            // call, so this second call returns it from Neg without another query.
            return Base(name);
        }

        /// <summary>
        /// Lookup order: the Neg cache, then a live entry in Dtm, then the database. Only database
        /// results are added to Neg here.
        /// </summary>
        public AttributeServer Base(uint index)
        {
            DataRow target;
            AttributeServer category = new AttributeServer();
            if (Neg.ContainsKey(index))
                return Neg[index] as AttributeServer;
            if (Dtm.ContainsKey(index))
            {
                RightHandle item = Init(index);
                // data and room.Publisher are the same object, so the assignments below write
                // through to the live entry's Publisher.
                category = item.Publisher;
                category.Provider = item.Settitlew;
                category.Data = item.Icon;
                category.Processor = item.Async;
                category.Abbreviated = item.Unmanaged;
                category.Protection = item.Tls;
                category.Descr = item.Target;
                category.Bottom = item.Read;
                category.Bmp = item.Queue;
                category.Count = item.Ldlen;
                category.Cms = item.TypeBlt;
                category.Command = item.Cancellation;
                category.Case = item.Local;
                category.Itemchanged = item.Dmdisplayflags;
                category.Spi = item.Eto;
                category.Replace = item.Drag;
                category.Line = item.Evt;
                category.Cell = item.Length;
                category.Flg = item.Key;
                category.Treeviewstate = item.Processing;
                category.Parsed = item.Oid;
                category.Grid = item.Vertical;
                category.Optimize = item.Milliseconds;
                category.Mime = item.Processor;
                category.Locale = item.Cert;
                category.Property = item.Infinite;
                category.Signature = item.Code;
                category.Failure = FlagsIntroducedNavigator.Game.Set.Get(category.Cms, category.Provider);
                return item.Publisher;
            }
            else
            {
                // The connection is disposed before the row is used; the DataRow stays readable
                // because it is a detached copy of the result.
                using (var i = new LinkEqual(FlagsIntroducedNavigator.Database))
                {
                    target = i.GetMetadata(DocumentBinaryEditor.User + index + DataParameter.Link);
                }
                if (target != null)
                {
                    category.Identifier(target);
                    AttributeServer realpubinfo = category;
                    Neg.Add(index, category);
                    return realpubinfo;
                }
            }
            return null;
        }

        /// <summary>
        /// Tears down one live entry. It is removed from Dtm first so later lookups stop finding it
        /// during cleanup. The Argument flag ensures the field cleanup runs at most once per entry.
        /// </summary>
        public void TypeGet(RightHandle flags)
        {
            if (flags != null)
            {
                Dtm.Remove(flags.Settitlew);
                flags.Disconnect(new EnumSmtp(RightHandle.LeftMessage), null);
                RightHandle item = flags;
                if (!item.Argument)
                {
                    item.Argument = true;
                    item.Output = false;
                    if (item.Unknown != null)
                    {
                        item.Trust = true;
                        // Change(-1, -1) stops the timer before Bytes runs and before the timer is
                        // disposed.
                        item.Unknown.Change(-1, -1);
                    }

                    item.Bytes();
                    if (item.Unknown != null)
                        item.Unknown.Dispose();
                    item.Unknown = null;
                    item.Button = false;
                    if (item.Dmdisplayflags != null)
                        item.Dmdisplayflags.Clear();
                    item.Dmdisplayflags = null;
                    if (item.LengthButton != null)
                        Array.Clear(item.LengthButton, 0, item.LengthButton.Length);
                    item.LengthButton = null;
                    item.Oid = null;
                    if (item.Cmssectionid != null)
                        item.Cmssectionid.Clear();
                    item.Cmssectionid = null;
                    if (item.Component != null)
                        item.Component.Clear();
                    item.Component = null;
                    item.Processor = null;
                    item.Cert = null;
                    item.Infinite = null;
                    if (item.Value != null)
                        item.Value.Clear();
                    item.Value = null;
                    if (item.Assembly != null)
                        item.Assembly.Clear();
                    item.Assembly = null;
                    item.Normal = null;
                    if (item.Geticontitlelogfont != null)
                        item.Geticontitlelogfont.Clear();
                    item.Geticontitlelogfont = null;
                }

                // This only skips the finalizer. The entry stays reachable through any other
                // references that still hold it.
                GC.SuppressFinalize(item);
                if (FlagsIntroducedNavigator.Settings.Values[EnumeratorArgs.Check] == ToolTray.Isolation)
                {
                    string message = FlagsTab.Key + flags.Settitlew + ExtenderEvent.Typeof;
                    if (!BarElement.Blue)
                        Console.WriteLine(message);
                }
            }
        }

        /// <summary>
        /// Same copy as Base, but the row comes from the caller. Every path except a cache hit
        /// stores its result in Neg, and a cache hit returns the stored entry even if row
        /// differs.
        /// </summary>
        public AttributeServer Remove(uint hdc, DataRow target)
        {
            if (!Neg.ContainsKey(hdc))
            {
                AttributeServer category = new AttributeServer();
                if (!Dtm.ContainsKey(hdc))
                {
                    category.Identifier(target);
                    Neg.Add(hdc, category);
                    return category;
                }

                RightHandle item = Init(hdc);
                category = item.Publisher;
                category.Provider = item.Settitlew;
                category.Data = item.Icon;
                category.Processor = item.Async;
                category.Abbreviated = item.Unmanaged;
                category.Protection = item.Tls;
                category.Descr = item.Target;
                category.Bottom = item.Read;
                category.Bmp = item.Queue;
                category.Count = item.Ldlen;
                category.Cms = item.TypeBlt;
                category.Command = item.Cancellation;
                category.Case = item.Local;
                category.Itemchanged = item.Dmdisplayflags;
                category.Spi = item.Eto;
                category.Replace = item.Drag;
                category.Line = item.Evt;
                category.Cell = item.Length;
                category.Flg = item.Key;
                category.Treeviewstate = item.Processing;
                category.Parsed = item.Oid;
                category.Grid = item.Vertical;
                category.Optimize = item.Milliseconds;
                category.Mime = item.Processor;
                category.Locale = item.Cert;
                category.Property = item.Infinite;
                category.Signature = item.Code;
                category.Failure = FlagsIntroducedNavigator.Game.Set.Get(category.Cms, category.Provider);
                // The room.Publisher reference is assigned again; it is the same object that was
                // already filled above, so nothing changes.
                category = item.Publisher;
                Neg.Add(hdc, category);
                return category;
            }

            return Neg[hdc] as AttributeServer;
        }

        /// <summary>
        /// Returns null for an unknown key, so callers must check before use.
        /// </summary>
        public RightHandle Init(uint value)
        {
            if (Dtm.ContainsKey(value))
                return Dtm[value] as RightHandle;
            return null;
        }

        /// <summary>
        /// Lists only live entries with a positive Styles() count. Styles() is called twice per
        /// entry, so a count that changes between the calls can still be stored.
        /// </summary>
        public Dictionary<RightHandle, int> Internal()
        {
            Dictionary<RightHandle, int> coordinator = new Dictionary<RightHandle, int>();
            // The enumeration runs over the copy that Snapshot() returns, and that copy is
            // disposed when the block ends.
            using (var Dtm = this.Dtm.Changed())
            {
                foreach (RightHandle i in Dtm.Values)
                {
                    if (i != null)
                        if (i.Styles() > 0)
                            coordinator.Add(i, i.Styles());
                }
            }

            return coordinator;
        }

        /// <summary>
        /// Clears and reloads the whole Object dictionary. Duplicate key values in the result make
        /// Add throw, leaving the dictionary partly filled.
        /// </summary>
        public void Contrast(LinkEqual @base)
        {
            string Run = HelperStoreCallback.Run;
            if (!BarElement.Blue)
                Console.WriteLine(Run);
            
            Object.Clear();
            DataTable dataTable;
            if ((dataTable = @base.Except(SubcategoriesMetadataCode.Reserved)) != null)
            {
                foreach (DataRow row in dataTable.Rows)
                {
                    Run = (string)row[TerminatorSafe.Upgrade];
                    // The last flag is true only when the column's string form equals
                    // ToolTray.Isolation; DBNull converts to an empty string and so gives false.
                    Object.Add(Run, new LogPermissionWindows(Run, (int)row[WrittenTool.Cancel], (int)row[HandleSerial.Size], (double)row[CheckInfoConverter.SizeSpelling], (int)row[StripMultiOle.Merge], (string)row[CodeSizeType.Stack], (string)row[NodePublisherSecurity.Array], row[PermissionCell.Value].ToString() == ToolTray.Isolation));
                }
            }
        }
    }
}
