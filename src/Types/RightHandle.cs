namespace MySql.Data.Types
{
    using MySql.Data.MySqlClient;
    using MySql.Data.MySqlClient.Properties;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Threading;

    /// <summary>
    /// A loaded room: its data (copied from AttributeServer), its model and tile map, its units
    /// (Units: users, bots and pets, each at the index it holds as Id), its items (FloorItems
    /// the floor items, WallItems the wall items), its trades (Trades), rights
    /// (Rights: user ids), bans (Bans: user id, ban time) and its cycle (CycleTimer).
    /// </summary>
    public class RightHandle
    {
        // The ids of the messages the room sends.
        public const int LeftMessage = 18;           // to a user who leaves (and, in First.UnloadRoom, to all on unload)
        public const int UsersMessage = 28;          // count, then each unit as DataSafe.Serialize writes it
        public const int UserLeftMessage = 29;       // the unit index of a unit that left
        public const int HeightmapMessage = 31;      // the model's heightmap text
        public const int FloorItemsMessage = 32;     // count, then each floor item as CertDefinitionCached.Serialize writes it
        public const int StatusMessage = 34;         // count, then each unit's status as DataSafe.SerializeStatus writes it
        public const int ErrorMessage = 33;          // an error code (as InvalidCng sends it); 4008: kicked
        public const int RightsMessage = 42;         // to the owner and users with rights on entry (43 takes them away)
        public const int WallItemsMessage = 45;      // count, then each wall item as CertDefinitionCached.Serialize writes it
        public const int OwnerMessage = 47;          // to the owner on entry
        public const int TradeClosedMessage = 110;   // to both sides of a trade that ends: the user id who ended it
        public const int IdleMessage = 0x1ee;        // unit index and true when it falls idle (DataSafe.Wake sends false)
        public const int Kicked = 4008;
        public const int Tick = 500;                  // milliseconds between two cycles
        public const int IdleTicks = 600;             // cycles without action before a unit is idle

        public bool IsUnloaded;
        public ArrayList WallItems = new ArrayList();
        public string Description;
        public bool IsLoaded;
        public string Password;
        public string Floor;
        public List<uint> Rights = new List<uint>();
        public int Code;
        public Dictionary<uint,double> Bans = new Dictionary<uint,double>();
        public StateParametersList[,] WalkTargets;
        public List<string> Tags;
        public bool AllowPetsEat;
        public bool AllowPets;
        public bool AllowWalkthrough;
        public ArrayList Trades = new ArrayList();
        public string Name;
        public string Landscape;
        public int Key;
        public int MaxUsers;
        public bool HideWalls;
        public DataSafe[] Units = new DataSafe[16];
        public int Score;
        public HandleReadPerf Event;
        public RoomLight MoodLight;
        public SafeCreate Icon;
        public bool Output;
        public int Processing;
        public string Wallpaper;
        public AttributeServer Data;
        public int UserCount;
        public object State;
        public LogPermissionWindows Model;
        public Hashtable ItemsToSave = new Hashtable();
        public bool IsMuted;
        public uint Id;
        public Dictionary<uint,object> Supported = new Dictionary<uint,object>();
        public int Category;
        public string Owner;
        public bool IsCycleStopped;
        public string ModelName;
        public global::System.Threading.Timer CycleTimer;
        public string Type;
        public ArrayList FloorItems = new ArrayList();
        public string Vertical;
        /// <summary>
        /// The walking map that BuildMap builds: each tile's height, 255 where no unit may stand.
        /// </summary>
        public EmptyPermissionData Map;
        private readonly object units = new object();
        private readonly object cycle = new object();

        /// <summary>
        /// A room of the stored data; Load fills it once First holds it in Rooms.
        /// </summary>
        public RightHandle(AttributeServer data)
        {
            this.Data = data;
            this.Id = data.Id;
            this.Name = data.Name;
            this.Description = data.Description;
            this.Type = data.Type;
            this.Owner = data.Owner;
            this.Category = data.Category;
            this.State = data.State;
            this.UserCount = data.UserCount;
            this.MaxUsers = data.MaxUsers;
            this.ModelName = data.ModelName;
            this.Password = data.Password;
            this.Score = data.Score;
            this.Tags = data.Tags;
            this.AllowPets = data.AllowPets;
            this.AllowPetsEat = data.AllowPetsEat;
            this.AllowWalkthrough = data.AllowWalkthrough;
            this.HideWalls = data.HideWalls;
            this.Key = data.Flg;
            this.Processing = data.Treeviewstate;
            this.Icon = data.Icon;
            this.Vertical = data.Grid;
            this.Event = data.Event;
            this.Wallpaper = data.Wallpaper;
            this.Floor = data.Floor;
            this.Landscape = data.Landscape;
            this.Code = data.Signature;
            this.Model = data.Model;
        }

        /// <summary>
        /// Loads the rights, the items, the pets (units with bot data of the pet kind, Idle) and
        /// the mood light (its presets and the one in use), builds the map, places the room's bots
        /// and starts the cycle.
        /// </summary>
        public void Load()
        {
            using (LinkEqual link = new LinkEqual(FlagsIntroducedNavigator.Database))
            {
                link.Command.Parameters.AddWithValue("@room", this.Id);
                foreach (DataRow row in link.GetTable("SELECT user_id FROM room_rights WHERE room_id = @room").Rows)
                    this.Rights.Add((uint)row[0]);
                foreach (DataRow row in link.GetTable("SELECT id, furniture_id, extra_data, x, y, z, rotation, wall_position FROM items WHERE room_id = @room").Rows)
                {
                    // An item whose definition is unknown is left out of the room.
                    if (FlagsIntroducedNavigator.Game.Definitions.GetDefinition((uint)row[1]) == null)
                        continue;
                    CertDefinitionCached item = new CertDefinitionCached((uint)row[0], this.Id, (uint)row[1], (string)row[2], (int)row[3], (int)row[4], (double)row[5], (int)row[6], (string)row[7], this);
                    (item.IsWallItem ? this.WallItems : this.FloorItems).Add(item);
                }
                foreach (DataRow row in link.GetTable("SELECT * FROM user_pets WHERE room_id = @room").Rows)
                {
                    DocinfoStackArray pet = FlagsIntroducedNavigator.Game.Catalogue.Expression(row);
                    DataSafe unit = this.AddUnit(0u);
                    unit.Pet = pet;
                    unit.Bot = new ModuleSafe { Id = pet.Id, RoomId = this.Id, Name = pet.Name, Motto = "", Look = pet.GetLook(), Speech = new ArrayList(), Kind = ConnectCheck.Idle };
                    unit.Ai = new ElementDictionary();
                    unit.Ai.Initialize((int)pet.Id, unit.Id, this.Id);
                    unit.SetPosition(pet.X, pet.Y, pet.Z);
                    pet.UnitId = unit.Id;
                }
                DataTable presets = link.GetTable("SELECT p.color, p.intensity, p.background_only, r.dimmer_preset FROM room_dimmer_presets p JOIN rooms r ON r.id = p.room_id WHERE p.room_id = @room ORDER BY p.preset_id");
                if (presets.Rows.Count > 0)
                {
                    this.MoodLight = new RoomLight();
                    this.MoodLight.Presets = new List<SupportNtlmHandler>();
                    this.MoodLight.CurrentPreset = (int)presets.Rows[0][3];
                    foreach (DataRow row in presets.Rows)
                        this.MoodLight.Presets.Add(new SupportNtlmHandler((string)row[0], (int)row[1], row[2].ToString() == ToolTray.Isolation));
                }
            }
            this.BuildMap();
            if (FlagsIntroducedNavigator.Game.Bots != null)
            {
                foreach (ModuleSafe bot in FlagsIntroducedNavigator.Game.Bots.GetBotsInRoom(this.Id))
                {
                    DataSafe unit = this.AddUnit(0u);
                    unit.Bot = bot;
                    unit.Ai = new ElementDictionary();
                    unit.Ai.Initialize((int)bot.Id, unit.Id, this.Id);
                    unit.SetPosition(bot.X, bot.Y, bot.Z);
                    unit.Rotation = unit.HeadRotation = bot.Rotation;
                    this.Run(unit.Ai.OnPlaced);
                }
            }
            this.IsLoaded = true;
            this.CycleTimer = new global::System.Threading.Timer(this.Cycle, null, Tick, Tick);
        }

        /// <summary>
        /// Puts a new unit in the first free slot; its index is its Id.
        /// </summary>
        private DataSafe AddUnit(uint userId)
        {
            lock (this.units)
            {
                int index = global::System.Array.IndexOf(this.Units, null);
                if (index < 0)
                {
                    index = this.Units.Length;
                    global::System.Array.Resize(ref this.Units, index * 2);
                }
                return this.Units[index] = new DataSafe(userId, this.Id, index, false);
            }
        }

        /// <summary>
        /// Takes a unit out and tells the room.
        /// </summary>
        private void RemoveUnit(DataSafe unit)
        {
            lock (this.units)
            {
                if (unit == null || this.Units == null || this.Units[unit.Id] != unit)
                    return;
                this.Units[unit.Id] = null;
            }
            EnumSmtp left = new EnumSmtp(UserLeftMessage);
            left.AppendInt(unit.Id);
            this.SendToAll(left, null);
        }

        /// <summary>
        /// The units as they are now (a copy, free of nulls).
        /// </summary>
        public List<DataSafe> GetUnits()
        {
            List<DataSafe> list = new List<DataSafe>();
            lock (this.units)
            {
                if (this.Units != null)
                    foreach (DataSafe unit in this.Units)
                        if (unit != null)
                            list.Add(unit);
            }
            return list;
        }

        /// <summary>
        /// Runs a piece of another unit's or item's work; a fault in it is logged and the rest of
        /// the cycle goes on.
        /// </summary>
        private void Run(global::System.Action work)
        {
            try
            {
                work();
            }
            catch (global::System.Exception ex)
            {
                BarElement.Error(ex.ToString());
            }
        }

        /// <summary>
        /// A user who passed the door joins: places the user at the door (or on the item a
        /// teleporter sends it to), records the visit (TraceFromDrop.LeaveRoom ends it), sends the
        /// heightmap, the items, the units and their status,
        /// and the rights it has; the others see the new unit.
        /// </summary>
        public void Enter(ViewMethod session, uint itemId)
        {
            TraceFromDrop user = session.User;
            DataSafe unit = this.AddUnit(user.Id);
            CertDefinitionCached target = itemId > 0 ? this.GetItem(itemId) : null;
            if (target != null)
            {
                unit.SetPosition(target.X, target.Y, target.Z);
                unit.Rotation = unit.HeadRotation = target.Rotation;
                target.ArrivingUserId = user.Id;
            }
            else
            {
                unit.SetPosition(this.Model.DoorX, this.Model.DoorY, this.Model.DoorZ);
                unit.Rotation = unit.HeadRotation = this.Model.DoorRotation;
            }
            user.RoomId = this.Id;
            if (user.Messenger != null)
                user.Messenger.NotifyFriends(false);
            this.UserCount = this.CountUsers();
            using (LinkEqual link = new LinkEqual(FlagsIntroducedNavigator.Database))
            {
                link.Command.Parameters.AddWithValue("@user", user.Id);
                link.Command.Parameters.AddWithValue("@room", this.Id);
                link.Command.Parameters.AddWithValue("@time", FlagsIntroducedNavigator.UnixTime());
                link.Execute("INSERT INTO room_visits (user_id, room_id, entered_at) VALUES (@user, @room, @time)");
            }
            EnumSmtp heightmap = new EnumSmtp(HeightmapMessage);
            heightmap.AppendString(this.Model.Heightmap);
            session.Send(heightmap);
            session.Send(this.SerializeItems(FloorItemsMessage, this.FloorItems));
            session.Send(this.SerializeItems(WallItemsMessage, this.WallItems));
            List<DataSafe> all = this.GetUnits();
            EnumSmtp users = new EnumSmtp(UsersMessage);
            EnumSmtp status = new EnumSmtp(StatusMessage);
            users.AppendInt(all.Count);
            status.AppendInt(all.Count);
            foreach (DataSafe other in all)
            {
                other.Serialize(users);
                other.SerializeStatus(status);
            }
            session.Send(users);
            session.Send(status);
            if (this.HasRights(session, true))
                session.Send(new EnumSmtp(OwnerMessage));
            if (this.HasRights(session, false))
                session.Send(new EnumSmtp(RightsMessage));
            EnumSmtp seen = new EnumSmtp(UsersMessage);
            seen.AppendInt(1);
            unit.Serialize(seen);
            this.SendToAll(seen, new List<uint> { user.Id });
            foreach (DataSafe bot in all)
                if (bot.Ai != null)
                    this.Run(() => bot.Ai.OnUserEnter(unit));
        }

        /// <summary>
        /// The count of the items, then each item as it writes itself.
        /// </summary>
        private EnumSmtp SerializeItems(int messageId, ArrayList items)
        {
            object[] all = items.ToArray();
            EnumSmtp message = new EnumSmtp((uint)messageId);
            message.AppendInt(all.Length);
            foreach (CertDefinitionCached item in all)
                item.Serialize(message);
            return message;
        }

        /// <summary>
        /// A user leaves: its trade ends, its unit goes, the bots hear of it; notify sends the
        /// client 18 (out of the room), kicked also sends it the kick error. The user's room is
        /// reset (TraceFromDrop.LeaveRoom) and the room unloads when no user is left. No caller
        /// passes the last flag; this room gives it no use.
        /// </summary>
        public void Leave(ViewMethod session, bool notify, bool kicked, bool unused)
        {
            TraceFromDrop user = session.User;
            DataSafe unit = this.GetUnitByUserId(user.Id);
            if (unit != null)
            {
                this.EndTrade(user.Id);
                this.RemoveUnit(unit);
                foreach (DataSafe bot in this.GetUnits())
                    if (bot.Ai != null)
                        this.Run(() => bot.Ai.OnUserLeave(session));
            }
            if (notify)
                session.Send(new EnumSmtp(LeftMessage));
            if (kicked)
            {
                EnumSmtp error = new EnumSmtp(ErrorMessage);
                error.AppendInt(Kicked);
                session.Send(error);
            }
            user.IsLetIn = false;
            if (user.RoomId == this.Id)
                user.LeaveRoom();
            this.UserCount = this.CountUsers();
            if (this.UserCount == 0)
                FlagsIntroducedNavigator.Game.Rooms.UnloadRoom(this);
        }

        /// <summary>
        /// One cycle: the items that need it tick, bots act, units walk a step, fall idle or drop
        /// their hand item, and every changed status goes to the room in one message.
        /// </summary>
        private void Cycle(object state)
        {
            if (this.IsCycleStopped || !Monitor.TryEnter(this.cycle))
                return;
            try
            {
                foreach (CertDefinitionCached item in this.FloorItems.ToArray())
                    if (item.TickPending)
                        this.Run(item.Tick);
                foreach (CertDefinitionCached item in this.WallItems.ToArray())
                    if (item.TickPending)
                        this.Run(item.Tick);
                EnumSmtp entries = new EnumSmtp();
                int count = 0;
                foreach (DataSafe unit in this.GetUnits())
                {
                    if (unit.Ai != null)
                        this.Run(unit.Ai.OnTick);
                    this.Run(() => this.Walk(unit));
                    if (unit.Bot == null && ++unit.IdleCount >= IdleTicks && !unit.IsIdle)
                    {
                        unit.IsIdle = true;
                        EnumSmtp idle = new EnumSmtp(IdleMessage);
                        idle.AppendInt(unit.Id);
                        idle.AppendBoolean(true);
                        this.SendToAll(idle, null);
                    }
                    if (unit.CarryTicks > 0 && --unit.CarryTicks == 0 && unit.CarryItemId > 0)
                        this.Run(() => unit.Carry(0));
                    if (unit.NeedsUpdate)
                    {
                        unit.NeedsUpdate = false;
                        unit.SerializeStatus(entries);
                        count++;
                    }
                }
                if (count > 0)
                {
                    EnumSmtp status = new EnumSmtp(StatusMessage);
                    status.AppendInt(count);
                    status.Body.AddRange(entries.Body);
                    this.SendToAll(status, null);
                }
            }
            catch (global::System.Exception ex)
            {
                BarElement.Error(ex.ToString());
            }
            finally
            {
                Monitor.Exit(this.cycle);
            }
        }

        /// <summary>
        /// A walking unit takes the step it was shown on (IsStepping, NextX, NextY, NextZ), then is
        /// shown on its next step ("mv x,y,z"), facing it, up from any seat; at its goal, or with
        /// no free way to it, it stops (and sits on a seat there).
        /// </summary>
        private void Walk(DataSafe unit)
        {
            if (unit.IsStepping)
            {
                unit.SetPosition(unit.NextX, unit.NextY, unit.NextZ);
                unit.IsStepping = false;
                unit.Statuses.Remove(ValueAttribute.Member);
                unit.NeedsUpdate = true;
                this.Arrive(unit);
            }
            if (!unit.IsWalking)
                return;
            StateParametersList step = unit.X == unit.GoalX && unit.Y == unit.GoalY ? null : this.FindNextStep(unit);
            if (step == null)
            {
                unit.StopWalking(true);
                this.Seat(unit);
                return;
            }
            double height = this.GetHeight(step.X, step.Y, this.GetItemsAt(step.X, step.Y));
            unit.Rotation = unit.HeadRotation = StoreDraw.GetRotation(unit.X, unit.Y, step.X, step.Y);
            unit.Statuses.Remove(BufferBrowserSource.Store);
            unit.Statuses.Remove(AttributeField.SizeData);
            unit.Statuses[ValueAttribute.Member] = step.X + "," + step.Y + "," + height.ToString().Replace(',', '.');
            unit.NextX = step.X;
            unit.NextY = step.Y;
            unit.NextZ = height;
            unit.IsStepping = true;
            unit.NeedsUpdate = true;
        }

        /// <summary>
        /// The first step of a shortest free way from the unit to its goal (GoalX, GoalY), or
        /// null when there is none. Each tile's neighbours come from the path-finding cell
        /// SettingsStream (diagonals too); a neighbour is free when the map lets a unit stand on
        /// it, it is at most one height step from the tile before (any step leads off a tile
        /// the map closes, such as the door) and, unless the room lets units walk through each
        /// other (AllowWalkthrough), no other unit stands there or steps there; an item that draws a unit onto
        /// its closed tile (IsDrawnIn: a gate, a teleporter) opens that goal to it at any height.
        /// Ties go to the tile nearer the goal (Net.Distance).
        /// </summary>
        private StateParametersList FindNextStep(DataSafe unit)
        {
            EmptyPermissionData map = this.Map;
            HashSet<long> taken = new HashSet<long>();
            if (!this.AllowWalkthrough)
                foreach (DataSafe other in this.GetUnits())
                    if (other != unit)
                        taken.Add(other.IsStepping ? Tile(other.NextX, other.NextY) : Tile(other.X, other.Y));
            Net goal = new Net(unit.GoalX, unit.GoalY, unit.GoalX, unit.GoalY, map.GetHeight(unit.GoalX, unit.GoalY), false);
            Dictionary<long, long> from = new Dictionary<long, long>();
            Dictionary<long, int> steps = new Dictionary<long, int>();
            List<Net> open = new List<Net>();
            long start = Tile(unit.X, unit.Y);
            steps[start] = 0;
            open.Add(new Net(unit.X, unit.Y, goal.X, goal.Y, map.GetHeight(unit.X, unit.Y), false));
            while (open.Count > 0)
            {
                int best = 0;
                for (int i = 1; i < open.Count; i++)
                    if (steps[Tile(open[i].X, open[i].Y)] + open[i].Distance < steps[Tile(open[best].X, open[best].Y)] + open[best].Distance)
                        best = i;
                Net node = open[best];
                open.RemoveAt(best);
                long key = Tile(node.X, node.Y);
                if (node.IsGoal)
                {
                    while (from[key] != start)
                        key = from[key];
                    return new StateParametersList((int)(key >> 32), (int)key);
                }
                SettingsStream cell = new SettingsStream(node.X, node.Y, goal, map, false, true);
                foreach (Net next in cell.Neighbors)
                {
                    long to = Tile(next.X, next.Y);
                    bool drawn = unit.IsDrawnIn && next.IsGoal;
                    if (!next.IsSet || (!drawn && next.Height == byte.MaxValue) || taken.Contains(to) || (!drawn && cell.Center.Height != byte.MaxValue && global::System.Math.Abs(next.Height - cell.Center.Height) > 1))
                        continue;
                    if (steps.ContainsKey(to) && steps[to] <= steps[key] + 1)
                        continue;
                    steps[to] = steps[key] + 1;
                    from[to] = key;
                    open.Add(next);
                }
            }
            return null;
        }

        private static long Tile(int x, int y)
        {
            return ((long)x << 32) | (uint)y;
        }

        /// <summary>
        /// Saves a pet whose respect, experience or energy changed (Lpfn) in its room: the values
        /// that pick-up saves, without its move to the inventory.
        /// </summary>
        private static void SavePet(DocinfoStackArray pet)
        {
            if (pet == null || pet.SaveState != TypeFamiliesHandler.Lpfn)
                return;
            using (LinkEqual link = new LinkEqual(FlagsIntroducedNavigator.Database))
            {
                link.Command.Parameters.AddWithValue("@id", pet.Id);
                link.Command.Parameters.AddWithValue("@experience", pet.Experience);
                link.Command.Parameters.AddWithValue("@energy", pet.Energy);
                link.Command.Parameters.AddWithValue("@nutrition", pet.Nutrition);
                link.Command.Parameters.AddWithValue("@respect", pet.Respect);
                link.Execute("UPDATE user_pets SET experience = @experience, energy = @energy, nutrition = @nutrition, respect = @respect WHERE id = @id");
            }
            pet.SaveState = TypeFamiliesHandler.Frerr;
        }

        /// <summary>
        /// Saves the pets still in the room and the items whose state or place changed (ItemsToSave,
        /// Supported).
        /// </summary>
        public void Save()
        {
            foreach (DataSafe unit in this.GetUnits())
                SavePet(unit.Pet);
            List<CertDefinitionCached> items = new List<CertDefinitionCached>();
            lock (this.ItemsToSave.SyncRoot)
            {
                foreach (object item in this.ItemsToSave.Values)
                    items.Add((CertDefinitionCached)item);
                this.ItemsToSave.Clear();
            }
            lock (this.Supported)
            {
                foreach (object item in this.Supported.Values)
                    items.Add((CertDefinitionCached)item);
                this.Supported.Clear();
            }
            if (items.Count == 0)
                return;
            using (LinkEqual link = new LinkEqual(FlagsIntroducedNavigator.Database))
            {
                foreach (CertDefinitionCached item in items)
                {
                    link.Command.Parameters.Clear();
                    link.Command.Parameters.AddWithValue("@id", item.Id);
                    link.Command.Parameters.AddWithValue("@room", this.Id);
                    link.Command.Parameters.AddWithValue("@extra", item.ExtraData);
                    link.Command.Parameters.AddWithValue("@x", item.X);
                    link.Command.Parameters.AddWithValue("@y", item.Y);
                    link.Command.Parameters.AddWithValue("@z", item.Z);
                    link.Command.Parameters.AddWithValue("@rot", item.Rotation);
                    link.Command.Parameters.AddWithValue("@wall", item.WallPosition);
                    link.Execute("UPDATE items SET room_id = @room, extra_data = @extra, x = @x, y = @y, z = @z, rotation = @rot, wall_position = @wall WHERE id = @id");
                }
            }
        }

        /// <summary>
        /// Builds the walking map from the model and the floor items: a tile's height is the top
        /// of its stack, or under a seat or bed the height it stands at, where a unit steps onto
        /// it; a tile without floor in the model, or under an item no one walks or sits on, takes
        /// 255. WalkTargets sends a click on a tile to that tile.
        /// </summary>
        public void BuildMap()
        {
            LogPermissionWindows model = this.Model;
            EmptyPermissionData map = new EmptyPermissionData(model.Width, model.Length);
            StateParametersList[,] count = new StateParametersList[model.Width, model.Length];
            for (int x = 0; x < model.Width; x++)
            {
                for (int y = 0; y < model.Length; y++)
                {
                    count[x, y] = new StateParametersList(x, y);
                    map.Grid[x, y] = model.Floor[x, y] == 0 ? byte.MaxValue : (byte)model.Heights[x, y];
                }
            }
            foreach (CertDefinitionCached item in this.FloorItems.ToArray())
            {
                foreach (TypeListenerSection tile in item.Tiles.Values)
                {
                    if (tile.X < 0 || tile.Y < 0 || tile.X >= model.Width || tile.Y >= model.Length || map.Grid[tile.X, tile.Y] == byte.MaxValue)
                        continue;
                    map.Grid[tile.X, tile.Y] = item.GetDefinition().CanSitOn ? (byte)global::System.Math.Round(item.Z) : item.GetDefinition().CanWalkOn ? (byte)global::System.Math.Round(this.GetHeight(tile.X, tile.Y, this.GetItemsAt(tile.X, tile.Y))) : byte.MaxValue;
                }
            }
            this.WalkTargets = count;
            this.Map = map;
        }

        /// <summary>
        /// The tiles an item of that width and length covers from (x, y); turned sideways
        /// (2 or 6) it covers them the other way round.
        /// </summary>
        public Dictionary<int,TypeListenerSection> GetCoveredTiles(object width, object length, int x, int y, int rotation)
        {
            int across = global::System.Convert.ToInt32(width), along = global::System.Convert.ToInt32(length);
            if (rotation == 2 || rotation == 6)
            {
                int turned = across;
                across = along;
                along = turned;
            }
            Dictionary<int,TypeListenerSection> tiles = new Dictionary<int,TypeListenerSection>();
            for (int i = 0; i < across; i++)
                for (int j = 0; j < along; j++)
                    tiles.Add(tiles.Count, new TypeListenerSection(x + i, y + j));
            return tiles;
        }

        /// <summary>
        /// The floor items that cover the tile.
        /// </summary>
        public List<CertDefinitionCached> GetItemsAt(int x, int y)
        {
            List<CertDefinitionCached> items = new List<CertDefinitionCached>();
            foreach (CertDefinitionCached item in this.FloorItems.ToArray())
                foreach (TypeListenerSection tile in item.Tiles.Values)
                    if (tile.X == x && tile.Y == y)
                    {
                        items.Add(item);
                        break;
                    }
            return items;
        }

        /// <summary>
        /// The height a unit or an item stands at on the tile: the top of the items there, else
        /// the floor's own height.
        /// </summary>
        public double GetHeight(int x, int y, List<CertDefinitionCached> items)
        {
            double height = x >= 0 && y >= 0 && x < this.Model.Width && y < this.Model.Length ? this.Model.Heights[x, y] : 0;
            foreach (CertDefinitionCached item in items)
                height = global::System.Math.Max(height, item.Z + item.GetDefinition().Height);
            return height;
        }

        /// <summary>
        /// Whether an item may go to the tile: the tile has floor, when exists is set; no unit
        /// stands there, when free; it is not the door, when door; and, unless any, each item
        /// there can be stacked on (only those, when stack; none at all otherwise).
        /// </summary>
        public bool CanPlaceItemAt(int x, int y, bool exists, bool free, bool door, bool stack, bool any)
        {
            bool inside = x >= 0 && y >= 0 && x < this.Model.Width && y < this.Model.Length;
            if (exists && (!inside || this.Model.Floor[x, y] == 0))
                return false;
            if (free && this.GetUnitAt(x, y) != null)
                return false;
            if (door && x == this.Model.DoorX && y == this.Model.DoorY)
                return false;
            if (!any)
                foreach (CertDefinitionCached item in this.GetItemsAt(x, y))
                    if (!stack || !item.GetDefinition().CanStackOn)
                        return false;
            return true;
        }

        /// <summary>
        /// Moves a floor item to the tile at that height, queues it for saving and rebuilds the
        /// map.
        /// </summary>
        public void MoveItem(CertDefinitionCached item, int x, int y, double height)
        {
            item.SetPosition(x, y, height);
            item.UpdateState(true, false);
            this.BuildMap();
        }

        /// <summary>
        /// Whether the two tiles touch (or are the same).
        /// </summary>
        public bool AreAdjacent(int x1, int y1, int x2, int y2)
        {
            return global::System.Math.Abs(x1 - x2) <= 1 && global::System.Math.Abs(y1 - y2) <= 1;
        }

        /// <summary>
        /// The distance between two tiles in steps.
        /// </summary>
        public int GetDistance(int x1, int y1, int x2, int y2)
        {
            return global::System.Math.Max(global::System.Math.Abs(x1 - x2), global::System.Math.Abs(y1 - y2));
        }

        /// <summary>
        /// The unit on the tile, or on its way to it.
        /// </summary>
        public DataSafe GetUnitAt(int x, int y)
        {
            foreach (DataSafe unit in this.GetUnits())
                if ((unit.X == x && unit.Y == y) || (unit.IsStepping && unit.NextX == x && unit.NextY == y))
                    return unit;
            return null;
        }

        /// <summary>
        /// Sends the message to every user in the room except those whose ids skip holds.
        /// </summary>
        public void SendToAll(EnumSmtp message, List<uint> skip)
        {
            foreach (DataSafe unit in this.GetUnits())
            {
                if (unit.Bot != null || unit.Pet != null || (skip != null && skip.Contains(unit.UserId)))
                    continue;
                ViewMethod session = unit.GetSession();
                if (session != null)
                    session.Send(message);
            }
        }

        /// <summary>
        /// The unit of a user id.
        /// </summary>
        public DataSafe GetUnitByUserId(uint userId)
        {
            foreach (DataSafe unit in this.GetUnits())
                if (unit.Bot == null && unit.Pet == null && unit.UserId == userId)
                    return unit;
            return null;
        }

        /// <summary>
        /// The unit of a pet id.
        /// </summary>
        public DataSafe GetUnitByPetId(uint petId)
        {
            foreach (DataSafe unit in this.GetUnits())
                if (unit.Pet != null && unit.Pet.Id == petId)
                    return unit;
            return null;
        }

        /// <summary>
        /// The unit of a user name (any case).
        /// </summary>
        public DataSafe GetUnitByName(string name)
        {
            foreach (DataSafe unit in this.GetUnits())
            {
                ViewMethod session = unit.GetSession();
                if (unit.Pet == null && session != null && session.User.UserName.ToLower() == name.ToLower())
                    return unit;
            }
            return null;
        }

        /// <summary>
        /// The unit at that index, or null.
        /// </summary>
        public DataSafe GetUnit(int index)
        {
            DataSafe[] all = this.Units;
            return all != null && index >= 0 && index < all.Length ? all[index] : null;
        }

        /// <summary>
        /// Takes the bot or pet at that index out of the room; a changed pet is saved first. The
        /// flag is false at every call site; this room gives it no use.
        /// </summary>
        public void RemoveUnitAt(int index, bool unused)
        {
            DataSafe unit = this.GetUnit(index);
            if (unit != null)
                SavePet(unit.Pet);
            this.RemoveUnit(unit);
        }

        /// <summary>
        /// How many users are in the room (bots and pets not counted).
        /// </summary>
        public int CountUsers()
        {
            int users = 0;
            foreach (DataSafe unit in this.GetUnits())
                if (unit.Bot == null && unit.Pet == null)
                    users++;
            return users;
        }

        /// <summary>
        /// Whether the session's user owns the room (the owner's name is Owner), or, unless ownerOnly is
        /// set, has rights in it.
        /// </summary>
        public bool HasRights(ViewMethod session, bool ownerOnly)
        {
            if (session == null || session.User == null)
                return false;
            if (this.Owner != null && this.Owner.ToLower() == session.User.UserName.ToLower())
                return true;
            return !ownerOnly && this.Rights.Contains(session.User.Id);
        }

        /// <summary>
        /// The item of that id, floor or wall.
        /// </summary>
        public CertDefinitionCached GetItem(uint id)
        {
            foreach (CertDefinitionCached item in this.FloorItems.ToArray())
                if (item.Id == id)
                    return item;
            foreach (CertDefinitionCached item in this.WallItems.ToArray())
                if (item.Id == id)
                    return item;
            return null;
        }

        /// <summary>
        /// The trade the user is a side of, or null.
        /// </summary>
        public TraceMailSurrogate GetTrade(uint userId)
        {
            foreach (TraceMailSurrogate trade in this.Trades.ToArray())
                if (trade.HasUser(userId))
                    return trade;
            return null;
        }

        /// <summary>
        /// Ends the trade the user is a side of: both sides lose the trading status and are told.
        /// </summary>
        public void EndTrade(uint userId)
        {
            TraceMailSurrogate trade = this.GetTrade(userId);
            if (trade == null)
                return;
            this.Trades.Remove(trade);
            foreach (uint side in new uint[] { trade.FirstUserId, trade.SecondUserId })
            {
                DataSafe unit = this.GetUnitByUserId(side);
                if (unit != null)
                {
                    unit.RemoveStatus(Bar.ListWindows);
                    unit.NeedsUpdate = true;
                }
            }
            EnumSmtp closed = new EnumSmtp(TradeClosedMessage);
            closed.AppendInt((int)userId);
            trade.SendToAll(closed);
        }

        // The ids of the furniture messages the room sends (85, an item's new state or wall
        // place, and 88, a floor item's new state, are CertDefinitionCached.UpdateState's).
        public const int FloorItemAddedMessage = 93;    // the item as CertDefinitionCached.Serialize writes it
        public const int FloorItemMovedMessage = 95;    // the same
        public const int FloorItemRemovedMessage = 94;  // the item id as text
        public const int WallItemAddedMessage = 83;     // the item as CertDefinitionCached.Serialize writes it
        public const int WallItemRemovedMessage = 84;   // the item id as text

        /// <summary>
        /// A wired trigger fires (kind tells what fired it; unit is who, or null): the trigger and
        /// the actions stacked on its tile light up (state 1) for all to see, and their Tick turns
        /// them off again a cycle later.
        /// </summary>
        public void FireTrigger(object unit, CertDefinitionCached trigger, string kind)
        {
            foreach (CertDefinitionCached item in this.GetItemsAt(trigger.X, trigger.Y))
            {
                if (item != trigger && !item.GetDefinition().Interaction.ToLower().StartsWith("action_"))
                    continue;
                item.ExtraData = ToolTray.Isolation;
                item.UpdateState(false, true);
                item.TickCountdown = 2;
                item.TickPending = true;
            }
        }

        /// <summary>
        /// Puts a floor item on (x, y) turned to rotation: new with place (it joins the room and
        /// its interaction's OnPlace runs), else moved. Every tile it covers must have floor and
        /// not be the door, and what stands there must take a stack; it then stands on the highest
        /// of them. All in the room see it, it is queued for saving and the map is rebuilt. The
        /// last flag is set when the item moves itself (the mover); this room gives it no use.
        /// </summary>
        public bool PlaceFloorItem(ViewMethod session, CertDefinitionCached item, int x, int y, int rotation, bool place, bool unused)
        {
            if (!item.IsFloorItem)
                return false;
            double height = 0;
            foreach (TypeListenerSection tile in this.GetCoveredTiles(item.GetDefinition().Width, item.GetDefinition().Length, x, y, rotation).Values)
            {
                if (!this.CanPlaceItemAt(tile.X, tile.Y, true, false, true, false, true))
                    return false;
                List<CertDefinitionCached> under = this.GetItemsAt(tile.X, tile.Y);
                under.Remove(item);
                foreach (CertDefinitionCached other in under)
                    if (!other.GetDefinition().CanStackOn)
                        return false;
                height = global::System.Math.Max(height, this.GetHeight(tile.X, tile.Y, under));
            }
            item.Rotation = rotation;
            item.SetPosition(x, y, height);
            if (place)
            {
                this.FloorItems.Add(item);
                item.GetHandler().OnPlace(session, item);
            }
            EnumSmtp message = new EnumSmtp((uint)(place ? FloorItemAddedMessage : FloorItemMovedMessage));
            item.Serialize(message);
            this.SendToAll(message, null);
            item.UpdateState(true, false);
            this.BuildMap();
            return true;
        }

        /// <summary>
        /// Takes an item out of the room: its interaction's OnRemove runs, all in the room see it go
        /// and no pending save puts it back; with delete its row goes too (else whoever takes it
        /// saves it, as LibraryDiffieSession.AddItem does).
        /// </summary>
        public void RemoveItem(ViewMethod session, uint id, bool delete)
        {
            CertDefinitionCached item = this.GetItem(id);
            if (item == null)
                return;
            item.GetHandler().OnRemove(session, item);
            bool floor = this.FloorItems.Contains(item);
            (floor ? this.FloorItems : this.WallItems).Remove(item);
            lock (this.ItemsToSave.SyncRoot)
                this.ItemsToSave.Remove(id);
            lock (this.Supported)
                this.Supported.Remove(id);
            EnumSmtp removed = new EnumSmtp((uint)(floor ? FloorItemRemovedMessage : WallItemRemovedMessage));
            removed.AppendString(id.ToString());
            this.SendToAll(removed, null);
            if (delete)
            {
                using (LinkEqual link = new LinkEqual(FlagsIntroducedNavigator.Database))
                {
                    link.Command.Parameters.AddWithValue("@id", id);
                    link.Execute("DELETE FROM items WHERE id = @id");
                }
            }
            if (floor)
                this.BuildMap();
        }

        /// <summary>
        /// Puts a wall item on the wall: new with place, at the place it holds (it joins the room
        /// and its interaction's OnPlace runs); else moved to position, when ParseWallPosition takes
        /// it. All in the room see it and it is queued for saving.
        /// </summary>
        public bool PlaceWallItem(ViewMethod session, CertDefinitionCached item, bool place, string position)
        {
            if (!item.IsWallItem)
                return false;
            if (!place)
            {
                if ((position = this.ParseWallPosition(position)) == null)
                    return false;
                item.WallPosition = position;
                item.UpdateState(true, true);
                return true;
            }
            this.WallItems.Add(item);
            item.GetHandler().OnPlace(session, item);
            EnumSmtp message = new EnumSmtp(WallItemAddedMessage);
            item.Serialize(message);
            this.SendToAll(message, null);
            item.UpdateState(true, false);
            return true;
        }

        /// <summary>
        /// How many more items of that interaction the room takes: one of each kind asked about
        /// (the mood light, "dimmer").
        /// </summary>
        public int ItemsAllowed(string kind)
        {
            int count = 0;
            foreach (CertDefinitionCached item in this.FloorItems.ToArray())
                if (item.GetDefinition().Interaction.ToLower() == kind)
                    count++;
            foreach (CertDefinitionCached item in this.WallItems.ToArray())
                if (item.GetDefinition().Interaction.ToLower() == kind)
                    count++;
            return 1 - count;
        }

        /// <summary>
        /// Whether a "says" trigger of the room hears the text: each such floor item whose keyword
        /// (Entries) the text holds, in any case, fires for the speaker (FireTrigger). When one does, the
        /// text goes back to the speaker alone.
        /// </summary>
        public bool FireSaysTriggers(DataSafe unit, string text)
        {
            bool heard = false;
            foreach (CertDefinitionCached item in this.FloorItems.ToArray())
            {
                if (item.GetDefinition().Interaction.ToLower() != Spn.KeyTimer || item.Entries.Length == 0 || !text.ToLower().Contains(item.Entries.ToLower()))
                    continue;
                this.FireTrigger(unit, item, text);
                heard = true;
            }
            return heard;
        }

        /// <summary>
        /// The room's game changes state (0: it ended, as a countdown reaches 0; 1: it started, as
        /// a countdown starts): the triggers of that change fire. The flag is true at every call;
        /// this room gives it no use.
        /// </summary>
        public void FireGameTriggers(int state, CertDefinitionCached timer, bool unused)
        {
            string kind = state == 0 ? MySql.Data.MySqlClient.Properties.Exception.Publickeyblobex : Funcdesc.Input;
            foreach (CertDefinitionCached item in this.FloorItems.ToArray())
                if (item.GetDefinition().Interaction.ToLower() == kind)
                    this.FireTrigger(null, item, kind);
        }

        /// <summary>
        /// A wall place as the client writes it, ":w=x,y l=x,y l" (or r, the side), written again
        /// from its numbers; null when it is not one.
        /// </summary>
        public string ParseWallPosition(string position)
        {
            string[] parts = (position ?? ArgsEnumerator.Builder).Trim().Split(' ');
            if (parts.Length != 3 || !parts[0].StartsWith(RestrictionClipboard.Culture + "w=") || !parts[1].StartsWith("l=") || (parts[2] != "l" && parts[2] != "r"))
                return null;
            string[] wall = parts[0].Substring(3).Split(','), local = parts[1].Substring(2).Split(',');
            int wallX, wallY, localX, localY;
            if (wall.Length != 2 || local.Length != 2 || !int.TryParse(wall[0], out wallX) || !int.TryParse(wall[1], out wallY) || !int.TryParse(local[0], out localX) || !int.TryParse(local[1], out localY))
                return null;
            return RestrictionClipboard.Culture + "w=" + wallX + "," + wallY + " l=" + localX + "," + localY + " " + parts[2];
        }

        /// <summary>
        /// The time left of the room's game countdown, every half second. Nothing in this room
        /// reads it.
        /// </summary>
        public void OnCountdown(double left)
        {
        }

        /// <summary>
        /// A unit stepped on a tile: an effect tile there ("action_give_effect") counts it down
        /// from 10 (its Tick gives the effect at 10 and takes it away at 0).
        /// </summary>
        private void Arrive(DataSafe unit)
        {
            foreach (CertDefinitionCached item in this.GetItemsAt(unit.X, unit.Y))
            {
                if (item.GetDefinition().Interaction.ToLower() != InformationProviderKey.Processor || item.UnitCountdowns.ContainsKey(unit))
                    continue;
                item.UnitCountdowns[unit] = 10;
                item.TickPending = true;
            }
        }

        /// <summary>
        /// A unit stopped: on a seat or a bed (the top item's StatusKey, "sit" or "lay") it sits or
        /// lies there, at the item's height, turned as the item is.
        /// </summary>
        private void Seat(DataSafe unit)
        {
            CertDefinitionCached top = null;
            foreach (CertDefinitionCached item in this.GetItemsAt(unit.X, unit.Y))
                if (top == null || item.Z > top.Z)
                    top = item;
            if (top == null || (top.StatusKey != BufferBrowserSource.Store && top.StatusKey != AttributeField.SizeData))
                return;
            unit.Statuses[top.StatusKey] = top.GetDefinition().Height.ToString().Replace(',', '.');
            unit.Z = top.Z;
            unit.Rotation = unit.HeadRotation = top.Rotation;
            unit.NeedsUpdate = true;
        }
    }
}
