namespace MySql.Data.MySqlClient
{
    public static class MonikerEventLog
    {
        /// <summary>
        /// The key selects this text, and it is cached after loading.
        /// </summary>
        public static string StoreOutput = AnimateExpression.Auto(19358);
    }
}
