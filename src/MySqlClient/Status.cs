namespace MySql.Data.MySqlClient
{
    public static class Status
    {
        /// <summary>
        /// The key selects the entry, and the field caches it.
        /// </summary>
        public static string FirstRes = AnimateExpression.Auto(19958);
    }
}
