namespace MySql.Data.MySqlClient.Properties
{
    public static class SeparatorHookDefault
    {
        /// <summary>
        /// The text is read from the table on first access.
        /// </summary>
        public static string BottomDescr = AnimateExpression.Auto(19982);
    }
}
