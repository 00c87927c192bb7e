namespace MySql.Data.MySqlClient
{
    public static class OperatorDescription
    {
        /// <summary>
        /// This class loads its text lazily, on its first use.
        /// </summary>
        public static string OidFull = AnimateExpression.Auto(19660);
    }
}
