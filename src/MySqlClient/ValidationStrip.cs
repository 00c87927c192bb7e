namespace MySql.Data.MySqlClient
{
    public static class ValidationStrip
    {
        /// <summary>
        /// The field is filled lazily by this class's initializer.
        /// </summary>
        public static string Clipboard = AnimateExpression.Auto(19554);
    }
}
