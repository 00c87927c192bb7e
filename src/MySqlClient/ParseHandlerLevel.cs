namespace MySql.Data.MySqlClient
{
    public static class ParseHandlerLevel
    {
        /// <summary>
        /// Both classes load their text only when first accessed.
        /// </summary>
        public static string ConfigClr = AnimateExpression.Auto(19428);
    }
    public static class Authentication
    {
        /// <summary>
        /// The field caches the loaded text for every later read.
        /// </summary>
        public static string Partition = AnimateExpression.Auto(19434);
    }
}
