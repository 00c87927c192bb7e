namespace MySql.Data.MySqlClient.Properties
{
    public static class Progress
    {
        /// <summary>
        /// The field is initialised once, on the first access to the class.
        /// </summary>
        public static string LayoutNoyield = AnimateExpression.Auto(18880);
    }
}
