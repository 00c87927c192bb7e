namespace MySql.Data.MySqlClient
{
    public static class WindowDomain
    {
        /// <summary>
        /// The four classes here each load one text on demand.
        /// </summary>
        public static string DescrObjectExisting = AnimateExpression.Auto(20028);
    }
    public static class RichMap
    {
        /// <summary>
        /// Keys increase through the file, so each entry is distinct.
        /// </summary>
        public static string GridName = AnimateExpression.Auto(20036);
    }
    public static class AttributeSemaphore
    {
        /// <summary>
        /// A failure is confined to the class whose load failed.
        /// </summary>
        public static string NetEditor = AnimateExpression.Auto(20044);
    }
    public static class InfoEvent
    {
        /// <summary>
        /// Each field stays writable after it loads.
        /// </summary>
        public static string DescriptionOut = AnimateExpression.Auto(20050);
    }
}
