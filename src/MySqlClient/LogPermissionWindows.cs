namespace MySql.Data.MySqlClient
{
    /// <summary>
    /// This delegate is for event handlers that take a sender and a TopEncodePadding argument.
    /// </summary>
    public delegate void AliasStripUpload(object sender, MySql.Data.MySqlClient.Properties.TopEncodePadding e);
    /// <summary>
    /// The values are 0, 1 and 2, then 5 and 6, so 3 and 4 have no name.
    /// </summary>
    public enum ColumnFlagsKey
    {
        Log,
        Ofn,
        Mouse,
        /// <summary>
        /// The explicit 5 moves every later member up from this point.
        /// </summary>
        Service = 5,
        /// <summary>
        /// Not follows Service, so its value is 6.
        /// </summary>
        Not,
    }
    /// <summary>
    /// The members take the default values 0, 1 and 2 in order.
    /// </summary>
    public enum ConnectCheck
    {
        Trust,
        Directory,
        Ull,
        Idle,
    }
    /// <summary>
    /// This delegate is for event handlers that take a sender and an AuditTag argument.
    /// </summary>
    public delegate void EnumExpressionConverter(object sender, AuditTag args);
    /// <summary>
    /// Object aliases Name, so both equal 0, and Source is 1.
    /// </summary>
    public enum ListenerName
    {
        Name,
        /// <summary>
        /// ToString of value 0 may give either name, so never parse by name.
        /// </summary>
        Object = Name,
        Source,
        Section,
    }
    /// <summary>
    /// This class holds grid values in public fields with no checks.
    /// </summary>
    public partial class LogPermissionWindows
    {
        public bool ClubOnly;
        public double DoorZ;
        /// <summary>
        /// The two-dimensional arrays stay null until code assigns them.
        /// </summary>
        public double[,] Heights;
        public MySql.Data.MySqlClient.Properties.TargetedStatusTool[,] Stub;
        public int DoorX;
        public int DoorY;
        public int DoorRotation;
        public int[,] Floor;
        public int Width;
        public int Length;
        /// <summary>
        /// The string fields stay null until code assigns them.
        /// </summary>
        public string Name;
        public string Heightmap;
        public string PublicItems;
    }
    /// <summary>
    /// The numbers are None 0, Preferred 1, Required 2, VerifyCA 3 and VerifyFull 4.
    /// </summary>
    public enum ManifestRenderAggregation
    {
        None,
        Preferred,
        /// <summary>
        /// Prefered is a second name for 1, so it equals Preferred.
        /// </summary>
        Prefered = 1,
        /// <summary>
        /// Required follows the last explicit value 1, so it is 2.
        /// </summary>
        Required,
        VerifyCA,
        VerifyFull,
    }
    /// <summary>
    /// These static fields stay null until some code assigns them.
    /// </summary>
    public class MessageField
    {
        public static string[] Compatible;
        public static string Collection;
    }
}
