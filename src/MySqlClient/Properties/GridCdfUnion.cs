namespace MySql.Data.MySqlClient.Properties
{
    public static class GridCdfUnion
    {
        /// <summary>
        /// The key picks this entry, and the result is cached statically.
        /// </summary>
        public static string Shell = AnimateExpression.Auto(19070);
    }
}
