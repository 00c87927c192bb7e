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
        public Task TeleportTask;
        public readonly object LoadLock = new object();
        public List<uint> Operation = new List<uint>();
        public readonly int BanMinutes = 15;
        public DateTime Noseek;
        public Dictionary<string, LogPermissionWindows> Models = new Dictionary<string, LogPermissionWindows>();
        public Hashtable RoomData = new Hashtable();
        public List<AttributeServer> RoomList;
        public List<StyleDataEvent> Teleports = new List<StyleDataEvent>();
        public List<uint> Allowed = new List<uint>();
        public ReadFile Rooms = new ReadFile();
        
        /// <summary>
        /// Starts the background task as soon as the cache is built, so RunTeleports runs alongside
        /// whatever the caller does next with this instance.
        /// </summary>
        public First()
        {
            TeleportTask = new Task(RunTeleports);
            TeleportTask.Start();
        }

        /// <summary>
        /// Rebuilds RoomList from scratch by running one query per level, 0 through 11, and merging
        /// every returned row into one list.
        /// </summary>
        public void LoadRoomList()
        {
            string info = UserValue.Info;
            if (!BarElement.Quiet)
                Console.WriteLine(info);
            RoomList = new List<AttributeServer>();
            using (var db = new LinkEqual(FlagsIntroducedNavigator.Database))
            {
                for (int level = 0; level < 12; level++)
                {
                    // The level number is concatenated between two fixed fragments, so each pass
                    // issues a different query text; twelve passes mean twelve round trips on one
                    // connection.
                    foreach (DataRow row in db.GetTable(SimpleStandard.String + level + BuiltControlComponent.Locale).Rows)
                    {
                        // GetRoomData reuses an entry already held in RoomData for the same key, so rows
                        // that share a key across levels add the same object more than once.
                        RoomList.Add(GetRoomData((uint)row[TerminatorSafe.Upgrade], row));
                    }
                }
            }
        }

        /// <summary>
        /// Linear scan of RoomList; it throws if LoadRoomList has not yet run, because RoomList is only
        /// assigned there.
        /// </summary>
        public bool IsListed(uint roomId)
        {
            foreach (var data in RoomList)
            {
                if (data.Id == roomId)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Only keys other than FontSpilled.Securechannel are served from the Models dictionary,
        /// and an unknown key yields null. That one key is instead built fresh from the database on
        /// each call and never cached.
        /// </summary>
        public LogPermissionWindows GetModel(string name, uint roomId)
        {
            if (name != FontSpilled.Securechannel)
            {
                if (!Models.ContainsKey(name))
                {
                    return null;
                }
                return Models[name];
            }

            DataRow row;
            using (var db = new LinkEqual(FlagsIntroducedNavigator.Database))
            {
                row = db.GetRow(AttributeList.Max + roomId + StreamClass.End);
            }
            // The casts assume the row columns hold exactly int, int and double; a different
            // column type throws InvalidCastException. A missing row yields null, as an unknown key does.
            if (row == null)
                return null;
            return new LogPermissionWindows(FontSpilled.Securechannel, (int)row[ControlWell.Format], (int)row[ControlSocket.Handled], (double)row[FieldItem.Timeout], 2, (string)row[ExceptionViewCategory.Service], ArgsEnumerator.Builder, false);
        }

        /// <summary>
        /// Always returns an entry. When GetRoomData finds nothing, a default entry keyed by roomId is built
        /// and returned but not stored, so the next call builds a new one.
        /// </summary>
        public AttributeServer GetRoomDataOrDefault(uint roomId)
        {
            if (GetRoomData(roomId) == null)
            {
                AttributeServer data = new AttributeServer();
                data.Id = roomId;
                data.Name = InfoMember.Message;
                data.Description = ItemCounterReference.Back;
                data.Type = ContextChannelAlgorithm.Ctlcolor;
                data.Owner = ItemCounterReference.Back;
                data.Category = 0;
                data.UserCount = 0;
                data.MaxUsers = 0;
                data.ModelName = WriterCategoryDefault.Windows;
                data.Password = ArgsEnumerator.Builder;
                data.Score = 0;
                data.Tags = new List<string>();
                data.AllowPets = true;
                data.AllowPetsEat = false;
                data.AllowWalkthrough = true;
                data.HideWalls = false;
                data.Flg = 0;
                data.Treeviewstate = 0;
                data.Grid = ArgsEnumerator.Builder;
                data.Wallpaper = ResourceLabel.Pixel;
                data.Floor = ResourceLabel.Pixel;
                data.Landscape = ResourceLabel.Pixel;
                data.Event = null;
                data.Signature = 0;
                data.Startindent = false;
                data.Icon = new SafeCreate(1, 1, new Dictionary<int, int>());
                // Model is looked up from ModelName and the key, so it is set after both ModelName
                // and Id.
                data.Model = FlagsIntroducedNavigator.Game.Rooms.GetModel(data.ModelName, roomId);
                return data;
            }
            // Calls GetRoomData again. An entry loaded from the database was stored in RoomData by the first
            // call, so this second call returns it from RoomData without another query.
            return GetRoomData(roomId);
        }

        /// <summary>
        /// Lookup order: the RoomData cache, then a live entry in Rooms, then the database. Only database
        /// results are added to RoomData here.
        /// </summary>
        public AttributeServer GetRoomData(uint roomId)
        {
            DataRow row;
            AttributeServer data = new AttributeServer();
            if (RoomData.ContainsKey(roomId))
                return RoomData[roomId] as AttributeServer;
            if (Rooms.ContainsKey(roomId))
            {
                RightHandle room = GetRoom(roomId);
                // data and room.Data are the same object, so the assignments below write
                // through to the live entry's Data.
                data = room.Data;
                data.Id = room.Id;
                data.Name = room.Name;
                data.Description = room.Description;
                data.Type = room.Type;
                data.Owner = room.Owner;
                data.Category = room.Category;
                data.State = room.State;
                data.UserCount = room.UserCount;
                data.MaxUsers = room.MaxUsers;
                data.ModelName = room.ModelName;
                data.Password = room.Password;
                data.Score = room.Score;
                data.Tags = room.Tags;
                data.AllowPets = room.AllowPets;
                data.AllowPetsEat = room.AllowPetsEat;
                data.AllowWalkthrough = room.AllowWalkthrough;
                data.HideWalls = room.HideWalls;
                data.Flg = room.Key;
                data.Treeviewstate = room.Processing;
                data.Icon = room.Icon;
                data.Grid = room.Vertical;
                data.Event = room.Event;
                data.Wallpaper = room.Wallpaper;
                data.Floor = room.Floor;
                data.Landscape = room.Landscape;
                data.Signature = room.Code;
                data.Model = FlagsIntroducedNavigator.Game.Rooms.GetModel(data.ModelName, data.Id);
                return room.Data;
            }
            else
            {
                // The connection is disposed before the row is used; the DataRow stays readable
                // because it is a detached copy of the result.
                using (var db = new LinkEqual(FlagsIntroducedNavigator.Database))
                {
                    row = db.GetRow(DocumentBinaryEditor.User + roomId + DataParameter.Link);
                }
                if (row != null)
                {
                    data.Load(row);
                    AttributeServer loaded = data;
                    RoomData.Add(roomId, data);
                    return loaded;
                }
            }
            return null;
        }

        /// <summary>
        /// Tears down one live entry. It is removed from Rooms first so later lookups stop finding it
        /// during cleanup. The IsUnloaded flag ensures the field cleanup runs at most once per entry.
        /// </summary>
        public void UnloadRoom(RightHandle room)
        {
            if (room != null)
            {
                Rooms.Remove(room.Id);
                room.SendToAll(new EnumSmtp(RightHandle.LeftMessage), null);
                RightHandle target = room;
                if (!target.IsUnloaded)
                {
                    target.IsUnloaded = true;
                    target.Output = false;
                    if (target.CycleTimer != null)
                    {
                        target.IsCycleStopped = true;
                        // Change(-1, -1) stops the timer before Save runs and before the timer is
                        // disposed.
                        target.CycleTimer.Change(-1, -1);
                    }

                    target.Save();
                    if (target.CycleTimer != null)
                        target.CycleTimer.Dispose();
                    target.CycleTimer = null;
                    target.IsLoaded = false;
                    if (target.Tags != null)
                        target.Tags.Clear();
                    target.Tags = null;
                    if (target.Units != null)
                        Array.Clear(target.Units, 0, target.Units.Length);
                    target.Units = null;
                    target.Icon = null;
                    if (target.Rights != null)
                        target.Rights.Clear();
                    target.Rights = null;
                    if (target.Bans != null)
                        target.Bans.Clear();
                    target.Bans = null;
                    target.Wallpaper = null;
                    target.Floor = null;
                    target.Landscape = null;
                    if (target.FloorItems != null)
                        target.FloorItems.Clear();
                    target.FloorItems = null;
                    if (target.WallItems != null)
                        target.WallItems.Clear();
                    target.WallItems = null;
                    target.MoodLight = null;
                    if (target.Trades != null)
                        target.Trades.Clear();
                    target.Trades = null;
                }

                // This only skips the finalizer. The entry stays reachable through any other
                // references that still hold it.
                GC.SuppressFinalize(target);
                if (FlagsIntroducedNavigator.Settings.Values[EnumeratorArgs.Check] == ToolTray.Isolation)
                {
                    string message = FlagsTab.Key + room.Id + ExtenderEvent.Typeof;
                    if (!BarElement.Quiet)
                        Console.WriteLine(message);
                }
            }
        }

        /// <summary>
        /// Same copy as GetRoomData, but the row comes from the caller. Every path except a cache hit
        /// stores its result in RoomData, and a cache hit returns the stored entry even if row
        /// differs.
        /// </summary>
        public AttributeServer GetRoomData(uint roomId, DataRow row)
        {
            if (!RoomData.ContainsKey(roomId))
            {
                AttributeServer data = new AttributeServer();
                if (!Rooms.ContainsKey(roomId))
                {
                    data.Load(row);
                    RoomData.Add(roomId, data);
                    return data;
                }

                RightHandle room = GetRoom(roomId);
                data = room.Data;
                data.Id = room.Id;
                data.Name = room.Name;
                data.Description = room.Description;
                data.Type = room.Type;
                data.Owner = room.Owner;
                data.Category = room.Category;
                data.State = room.State;
                data.UserCount = room.UserCount;
                data.MaxUsers = room.MaxUsers;
                data.ModelName = room.ModelName;
                data.Password = room.Password;
                data.Score = room.Score;
                data.Tags = room.Tags;
                data.AllowPets = room.AllowPets;
                data.AllowPetsEat = room.AllowPetsEat;
                data.AllowWalkthrough = room.AllowWalkthrough;
                data.HideWalls = room.HideWalls;
                data.Flg = room.Key;
                data.Treeviewstate = room.Processing;
                data.Icon = room.Icon;
                data.Grid = room.Vertical;
                data.Event = room.Event;
                data.Wallpaper = room.Wallpaper;
                data.Floor = room.Floor;
                data.Landscape = room.Landscape;
                data.Signature = room.Code;
                data.Model = FlagsIntroducedNavigator.Game.Rooms.GetModel(data.ModelName, data.Id);
                // The room.Data reference is assigned again; it is the same object that was
                // already filled above, so nothing changes.
                data = room.Data;
                RoomData.Add(roomId, data);
                return data;
            }

            return RoomData[roomId] as AttributeServer;
        }

        /// <summary>
        /// Returns null for an unknown key, so callers must check before use.
        /// </summary>
        public RightHandle GetRoom(uint roomId)
        {
            if (Rooms.ContainsKey(roomId))
                return Rooms[roomId] as RightHandle;
            return null;
        }

        /// <summary>
        /// Lists only live entries with a positive CountUsers() count. CountUsers() is called twice per
        /// entry, so a count that changes between the calls can still be stored.
        /// </summary>
        public Dictionary<RightHandle, int> GetOccupiedRooms()
        {
            Dictionary<RightHandle, int> result = new Dictionary<RightHandle, int>();
            // The enumeration runs over the copy that Snapshot() returns, and that copy is
            // disposed when the block ends.
            using (var copy = this.Rooms.Snapshot())
            {
                foreach (RightHandle room in copy.Values)
                {
                    if (room != null)
                        if (room.CountUsers() > 0)
                            result.Add(room, room.CountUsers());
                }
            }

            return result;
        }

        /// <summary>
        /// Clears and reloads the whole Models dictionary. Duplicate key values in the result make
        /// Add throw, leaving the dictionary partly filled.
        /// </summary>
        public void LoadModels(LinkEqual db)
        {
            string name = HelperStoreCallback.Run;
            if (!BarElement.Quiet)
                Console.WriteLine(name);
            
            Models.Clear();
            DataTable dataTable;
            if ((dataTable = db.GetTable(SubcategoriesMetadataCode.Reserved)) != null)
            {
                foreach (DataRow row in dataTable.Rows)
                {
                    name = (string)row[TerminatorSafe.Upgrade];
                    // The last flag is true only when the column's string form equals
                    // ToolTray.Isolation; DBNull converts to an empty string and so gives false.
                    Models.Add(name, new LogPermissionWindows(name, (int)row[WrittenTool.Cancel], (int)row[HandleSerial.Size], (double)row[CheckInfoConverter.SizeSpelling], (int)row[StripMultiOle.Merge], (string)row[CodeSizeType.Stack], (string)row[NodePublisherSecurity.Array], row[PermissionCell.Value].ToString() == ToolTray.Isolation));
                }
            }
        }
    }
}
