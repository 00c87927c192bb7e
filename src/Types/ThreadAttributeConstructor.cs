namespace MySql.Data.Types
{
    public static class ThreadAttributeConstructor
    {
        /// <summary>
        /// The text is resolved once, on the first access to this class.
        /// </summary>
        public static string ManualCalendars = MySql.Data.MySqlClient.AnimateExpression.Auto(20058);
    }
}
