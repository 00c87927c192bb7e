namespace MySql.Data.MySqlClient.Properties
{
    public static class Debug
    {
        /// <summary>
        /// This text loads lazily and is cached statically.
        /// </summary>
        public static string DispidCreate = AnimateExpression.Auto(20260);
    }
}
