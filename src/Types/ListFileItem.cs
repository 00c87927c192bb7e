namespace MySql.Data.Types
{
    public static class ListFileItem
    {
        /// <summary>
        /// The text is loaded through Auto the first time this class is used.
        /// </summary>
        public static string TextBrowser = MySql.Data.MySqlClient.AnimateExpression.Auto(18722);
    }
}
