namespace MySql.Data.Types
{
    public static class WebGrid
    {
        /// <summary>
        /// The text is fetched through the client loader on first use.
        /// </summary>
        public static string ValueException = MySql.Data.MySqlClient.AnimateExpression.Auto(19044);
    }
}
