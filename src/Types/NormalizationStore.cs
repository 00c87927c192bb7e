namespace MySql.Data.Types
{
    public static class NormalizationStore
    {
        /// <summary>
        /// This class loads its text through the client loader on first use.
        /// </summary>
        public static string Ctx = MySql.Data.MySqlClient.AnimateExpression.Auto(20076);
    }
}
