namespace MySql.Data.Types
{
    public static class TextInterlocked
    {
        /// <summary>
        /// The text is read once and kept in this static field.
        /// </summary>
        public static string Reverse = MySql.Data.MySqlClient.AnimateExpression.Auto(19226);
    }
}
