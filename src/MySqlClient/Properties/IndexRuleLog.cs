namespace MySql.Data.MySqlClient.Properties
{
    public static class IndexRuleLog
    {
        /// <summary>
        /// The key picks this entry, and it is read once per process.
        /// </summary>
        public static string GridPath = AnimateExpression.Auto(20228);
    }
}
