namespace MySql.Data.Types
{
    public static class TransactionEvent
    {
        /// <summary>
        /// This class loads its text on first access and keeps it.
        /// </summary>
        public static string PlaceFull = MySql.Data.MySqlClient.AnimateExpression.Auto(19362);
    }
}
