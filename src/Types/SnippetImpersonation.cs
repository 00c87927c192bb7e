namespace MySql.Data.Types
{
    public static class SnippetImpersonation
    {
        /// <summary>
        /// Both classes here load lazily, each from its own key.
        /// </summary>
        public static string NameMember = MySql.Data.MySqlClient.AnimateExpression.Auto(20206);
    }
    public static class PlaceDropCancel
    {
        /// <summary>
        /// The field may be reassigned after the initial load.
        /// </summary>
        public static string ArgumentAnsi = MySql.Data.MySqlClient.AnimateExpression.Auto(20212);
    }
}
