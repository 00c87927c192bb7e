namespace MySql.Data.MySqlClient
{
    public static class DocumentTracking
    {
        /// <summary>
        /// Both classes load their own text on first access.
        /// </summary>
        public static string Nesting = AnimateExpression.Auto(19640);
    }
    public static class ToolCallback
    {
        /// <summary>
        /// The field keeps the loaded text until it is reassigned.
        /// </summary>
        public static string HasGroup = AnimateExpression.Auto(19646);
    }
}
