namespace MySql.Data.MySqlClient
{
    public static class StripFlags
    {
        /// <summary>
        /// The text is loaded once per process, on first use.
        /// </summary>
        public static string ClassSlot = AnimateExpression.Auto(19134);
    }
}
