namespace MySql.Data.MySqlClient
{
    public static class CngAdapterVirtual
    {
        /// <summary>
        /// Texts in one file still load independently, per class, on demand.
        /// </summary>
        public static string Infinity = AnimateExpression.Auto(18694);
    }
    public static class EnumLeftProtocol
    {
        /// <summary>
        /// The key decides which stored text is read, so keep it stable.
        /// </summary>
        public static string Shims = AnimateExpression.Auto(18704);
    }
    public static class ToolSchema
    {
        /// <summary>
        /// This key sits two above the previous one in the same file.
        /// </summary>
        public static string TreeItem = AnimateExpression.Auto(18720);
    }
}
