namespace MySql.Data.Types
{
    public static class ReturnStore
    {
        /// <summary>
        /// The text is resolved from the table once per process.
        /// </summary>
        public static string GroupHandle = MySql.Data.MySqlClient.AnimateExpression.Auto(19382);
    }
}
