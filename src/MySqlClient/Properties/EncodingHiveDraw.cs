namespace MySql.Data.MySqlClient.Properties
{
    /// <summary>
    /// Abstract base class. Subclasses supply the operations, while Get sets the three shared
    /// fields in one call.
    /// </summary>
    public abstract class EncodingHiveDraw
    {
        public int Site;
        public int Verb;
        public uint Hook;
        
        public abstract void Add();

        public abstract void Location(bool result);

        public abstract void Create();

        public abstract void From(DataSafe data);

        public abstract void Read(ViewMethod label);

        public abstract void Spin(DataSafe value, string start);

        public abstract void Before(DataSafe @params, string value);

        /// <summary>
        /// The parameters are stored in order: botId to Site, unitId to Verb, roomId to Hook.
        /// </summary>
        public void Get(int protection, int options, uint start)
        {
            this.Site = protection;
            Verb = options;
            Hook = start;
        }
    }
}
