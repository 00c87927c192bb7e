namespace MySql.Data.Types
{
    public static class RefreshAsn
    {
        /// <summary>
        /// Both classes here load lazily, each from its own key.
        /// </summary>
        public static string ModeHelp = MySql.Data.MySqlClient.AnimateExpression.Auto(19602);
    }
    public static class DomainThreadView
    {
        /// <summary>
        /// This key sits two above the previous key in this file.
        /// </summary>
        public static string CodeTwo = MySql.Data.MySqlClient.AnimateExpression.Auto(19604);
    }
}
