namespace MySql.Data.MySqlClient
{
    using MySql.Data.MySqlClient;
    using MySql.Data.MySqlClient.Properties;
    using MySql.Data.Types;

    public partial class First
    {
        /// <summary>
        /// The manager's task: carries out the teleports queued in Version, each once for a user
        /// still in a room other than the one it goes to. Each loaded room runs its own cycle
        /// (RightHandle.Unknown).
        /// </summary>
        public void Current()
        {
            while (true)
            {
                StyleDataEvent[] moves;
                lock (Version)
                {
                    moves = Version.ToArray();
                    Version.Clear();
                }
                foreach (StyleDataEvent move in moves)
                {
                    if (move.User.Msg == 0 || move.User.Msg == move.Room)
                        continue;
                    try
                    {
                        move.Entry.Item = move.Item;
                        move.Entry.Convert(move.Room, null);
                    }
                    catch (global::System.Exception ex)
                    {
                        BarElement.Changed(ex.ToString());
                    }
                }
                global::System.Threading.Thread.Sleep(RightHandle.Tick);
            }
        }

        /// <summary>
        /// The loaded room of that id; a room not loaded yet is loaded from its data into Dtm
        /// (null when it has no data or no model). Its data leaves Neg, so Base reads the live
        /// room from then on.
        /// </summary>
        public RightHandle Load(uint id)
        {
            lock (None)
            {
                RightHandle room = Init(id);
                if (room != null)
                    return room;
                AttributeServer data = Base(id);
                if (data == null || data.Failure == null)
                    return null;
                Neg.Remove(id);
                room = new RightHandle(data);
                Dtm[id] = room;
                try
                {
                    room.Load();
                }
                catch
                {
                    Dtm.Remove(id);
                    throw;
                }
                return room;
            }
        }
    }
}
