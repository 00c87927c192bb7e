namespace MySql.Data.MySqlClient.Properties
{
    public static class FeatureEntry
    {
        /// <summary>
        /// The five classes here each load one text, independently and lazily.
        /// </summary>
        public static string ReceivedUsage = AnimateExpression.Auto(19410);
    }
    public static class NativeStreamAttribute
    {
        /// <summary>
        /// Keys rise through this file, and no two classes share one.
        /// </summary>
        public static string WordWait = AnimateExpression.Auto(19414);
    }
    public static class HolderClassicType
    {
        /// <summary>
        /// A load failure is confined to the class it occurs in.
        /// </summary>
        public static string TcmClasses = AnimateExpression.Auto(19418);
    }
    public static class PointstructString
    {
        /// <summary>
        /// The field stays public and writable after loading.
        /// </summary>
        public static string SetNull = AnimateExpression.Auto(19422);
    }
    public static class DirectionPermissionAssembly
    {
        /// <summary>
        /// This key sits two above the previous key in this file.
        /// </summary>
        public static string Gethottracking = AnimateExpression.Auto(19424);
    }
}
