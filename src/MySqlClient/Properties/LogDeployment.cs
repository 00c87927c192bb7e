namespace MySql.Data.MySqlClient.Properties
{
    public static class LogDeployment
    {
        /// <summary>
        /// The key decides the text, and the result is cached.
        /// </summary>
        public static string Psm = AnimateExpression.Auto(19988);
    }
}
