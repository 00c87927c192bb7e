namespace MySql.Data.MySqlClient
{
    using MySql.Data.MySqlClient;
    using MySql.Data.MySqlClient.Properties;
    using MySql.Data.Types;

    public partial class First
    {
        /// <summary>
        /// The manager's task: carries out the teleports queued in Teleports, each once for a user
        /// still in a room other than the one it goes to. Each loaded room runs its own cycle
        /// (RightHandle.CycleTimer).
        /// </summary>
        public void RunTeleports()
        {
            while (true)
            {
                StyleDataEvent[] moves;
                lock (Teleports)
                {
                    moves = Teleports.ToArray();
                    Teleports.Clear();
                }
                foreach (StyleDataEvent move in moves)
                {
                    if (move.User.RoomId == 0 || move.User.RoomId == move.RoomId)
                        continue;
                    try
                    {
                        move.Entry.ItemId = move.ItemId;
                        move.Entry.Enter(move.RoomId, null);
                    }
                    catch (global::System.Exception ex)
                    {
                        BarElement.Error(ex.ToString());
                    }
                }
                global::System.Threading.Thread.Sleep(RightHandle.Tick);
            }
        }

        /// <summary>
        /// The loaded room of that id; a room not loaded yet is loaded from its data into Rooms
        /// (null when it has no data or no model). Its data leaves RoomData, so GetRoomData reads the live
        /// room from then on.
        /// </summary>
        public RightHandle LoadRoom(uint roomId)
        {
            lock (LoadLock)
            {
                RightHandle room = GetRoom(roomId);
                if (room != null)
                    return room;
                AttributeServer data = GetRoomData(roomId);
                if (data == null || data.Model == null)
                    return null;
                RoomData.Remove(roomId);
                room = new RightHandle(data);
                Rooms[roomId] = room;
                try
                {
                    room.Load();
                }
                catch
                {
                    Rooms.Remove(roomId);
                    throw;
                }
                return room;
            }
        }
    }
}
