namespace MySql.Data.MySqlClient
{
    public static class RgndataheaderEntry
    {
        /// <summary>
        /// The three classes here load separately and only when used.
        /// </summary>
        public static string Component = AnimateExpression.Auto(18984);
    }
    public static class DesignerItemSafe
    {
        /// <summary>
        /// The key lies four above the previous key in this file.
        /// </summary>
        public static string LogAddress = AnimateExpression.Auto(18988);
    }
    public static class HashGridEntry
    {
        /// <summary>
        /// The field is public, so other code may overwrite the text.
        /// </summary>
        public static string DataPerf = AnimateExpression.Auto(18992);
    }
}
