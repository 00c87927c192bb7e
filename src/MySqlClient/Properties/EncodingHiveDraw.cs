namespace MySql.Data.MySqlClient.Properties
{
    /// <summary>
    /// Abstract base class. Subclasses supply the operations, while Initialize sets the three shared
    /// fields in one call.
    /// </summary>
    public abstract class EncodingHiveDraw
    {
        public int BotId;
        public int UnitId;
        public uint RoomId;
        
        public abstract void OnPlaced();

        public abstract void Location(bool result);

        public abstract void OnTick();

        public abstract void OnUserEnter(DataSafe unit);

        public abstract void OnUserLeave(ViewMethod session);

        public abstract void OnSay(DataSafe speaker, string text);

        public abstract void OnShout(DataSafe speaker, string text);

        /// <summary>
        /// The parameters are stored in order: botId to BotId, unitId to UnitId, roomId to RoomId.
        /// </summary>
        public void Initialize(int botId, int unitId, uint roomId)
        {
            this.BotId = botId;
            UnitId = unitId;
            RoomId = roomId;
        }
    }
}
