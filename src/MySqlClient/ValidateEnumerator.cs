namespace MySql.Data.MySqlClient
{
    public static class ValidateEnumerator
    {
        /// <summary>
        /// This class's initializer loads the text exactly once.
        /// </summary>
        public static string MacFocus = AnimateExpression.Auto(20124);
    }
}
