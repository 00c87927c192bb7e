namespace MySql.Data.MySqlClient.Properties
{
    public static class ValueManagementSoap
    {
        /// <summary>
        /// The key picks one entry, and renumbering it changes the text shown.
        /// </summary>
        public static string AlgorithmDesktop = AnimateExpression.Auto(18794);
    }
}
