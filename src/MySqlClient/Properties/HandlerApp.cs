namespace MySql.Data.MySqlClient.Properties
{
    public static class HandlerApp
    {
        /// <summary>
        /// The key selects this entry, and the text is kept afterwards.
        /// </summary>
        public static string PageWeb = AnimateExpression.Auto(19550);
    }
}
