namespace MySql.Data.Types
{
    public static class PrintProviderVersion
    {
        /// <summary>
        /// A load failure makes every access to this class throw.
        /// </summary>
        public static string Descending = MySql.Data.MySqlClient.AnimateExpression.Auto(18978);
    }
}
