namespace MySql.Data.Types
{
    public static class ToolEventCell
    {
        /// <summary>
        /// The class initializer loads the text before the first read returns.
        /// </summary>
        public static string InitializedAccount = MySql.Data.MySqlClient.AnimateExpression.Auto(18744);
    }
}
