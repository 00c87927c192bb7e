namespace MySql.Data.MySqlClient
{
    public static class HandlerEnumerator
    {
        /// <summary>
        /// The key is constant, and the loaded string is cached statically.
        /// </summary>
        public static string Encryption = AnimateExpression.Auto(18966);
    }
}
