namespace MySql.Data.MySqlClient
{
    public static class CultureRow
    {
        /// <summary>
        /// The text is loaded when the class is first touched, not at startup.
        /// </summary>
        public static string Application = AnimateExpression.Auto(18818);
    }
    public static class DataEntryMapped
    {
        /// <summary>
        /// Each class has one field, so a failed load disables only that class.
        /// </summary>
        public static string Tcs = AnimateExpression.Auto(18824);
    }
}
