namespace MySql.Data.Types
{
    public static class ArgsTeredo
    {
        /// <summary>
        /// The key selects the entry, and the field stays writable.
        /// </summary>
        public static string ColorsThread = MySql.Data.MySqlClient.AnimateExpression.Auto(20114);
    }
}
