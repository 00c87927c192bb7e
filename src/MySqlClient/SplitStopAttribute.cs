namespace MySql.Data.MySqlClient
{
    public static class SplitStopAttribute
    {
        /// <summary>
        /// The field is filled lazily, once per process.
        /// </summary>
        public static string ServiceAsync = AnimateExpression.Auto(20094);
    }
}
