namespace MySql.Data.MySqlClient
{
    public static class DnsWindowSoap
    {
        /// <summary>
        /// The text is read from the table on first use and kept.
        /// </summary>
        public static string NormalObjects = AnimateExpression.Auto(18924);
    }
}
