namespace MySql.Data.Types
{
    public static class ThreadSendData
    {
        /// <summary>
        /// The text is read from the table once, on first access.
        /// </summary>
        public static string Ras = MySql.Data.MySqlClient.AnimateExpression.Auto(18996);
    }
}
