namespace MySql.Data.MySqlClient
{
    public static class ZipEventDouble
    {
        /// <summary>
        /// The text is resolved once, on the first access to this class.
        /// </summary>
        public static string CmsMin = AnimateExpression.Auto(19546);
    }
}
