namespace MySql.Data.MySqlClient
{
    public static class GridStatus
    {
        /// <summary>
        /// The key picks this entry, and the field caches the result.
        /// </summary>
        public static string Tek = AnimateExpression.Auto(19266);
    }
}
