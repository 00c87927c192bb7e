namespace MySql.Data.MySqlClient.Properties
{
    public static class HitSelector
    {
        /// <summary>
        /// The key is fixed, and the result is kept for later reads.
        /// </summary>
        public static string SyncGetbuttoninfow = AnimateExpression.Auto(19286);
    }
}
