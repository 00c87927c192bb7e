namespace MySql.Data.Types
{
    public static class BrowsingEventCrypt
    {
        /// <summary>
        /// The text is loaded through the client loader on first use.
        /// </summary>
        public static string MessageText = MySql.Data.MySqlClient.AnimateExpression.Auto(19504);
    }
}
