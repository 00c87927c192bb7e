namespace MySql.Data.MySqlClient
{
    public static class Unknown
    {
        /// <summary>
        /// The key picks this text, and the result is cached statically.
        /// </summary>
        public static string CertChannel = AnimateExpression.Auto(19486);
    }
}
