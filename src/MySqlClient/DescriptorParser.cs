namespace MySql.Data.MySqlClient
{
    public static class DescriptorParser
    {
        /// <summary>
        /// Both classes load separately, each from a distinct key.
        /// </summary>
        public static string TableData = AnimateExpression.Auto(20176);
    }
    public static class UnmanagedString
    {
        /// <summary>
        /// The field keeps its loaded text for later reads.
        /// </summary>
        public static string WidthFuncs = AnimateExpression.Auto(20186);
    }
}
