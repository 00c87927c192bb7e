namespace MySql.Data.Types
{
    public static class RightApp
    {
        /// <summary>
        /// Both classes load independently through the client loader.
        /// </summary>
        public static string BoxKey = MySql.Data.MySqlClient.AnimateExpression.Auto(19198);
    }
    public static class TypedescAttributeManager
    {
        /// <summary>
        /// The field can be overwritten after the initial load.
        /// </summary>
        public static string FocusParam = MySql.Data.MySqlClient.AnimateExpression.Auto(19202);
    }
}
