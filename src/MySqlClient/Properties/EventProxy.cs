namespace MySql.Data.MySqlClient.Properties
{
    public static class EventProxy
    {
        /// <summary>
        /// The three classes here each load one text lazily.
        /// </summary>
        public static string Encoding = AnimateExpression.Auto(20150);
    }
    public static class EventSerializedLog
    {
        /// <summary>
        /// Keys rise by eight in this file, one per class.
        /// </summary>
        public static string Wednesday = AnimateExpression.Auto(20158);
    }
    public static class Tag
    {
        /// <summary>
        /// The field stays writable after it loads.
        /// </summary>
        public static string RowDirection = AnimateExpression.Auto(20166);
    }
}
