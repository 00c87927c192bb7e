namespace MySql.Data.Types
{
    public static class ConnectionHandler
    {
        /// <summary>
        /// This text comes from the table on the class's first access.
        /// </summary>
        public static string DropFixedsize = MySql.Data.MySqlClient.AnimateExpression.Auto(19172);
    }
}
