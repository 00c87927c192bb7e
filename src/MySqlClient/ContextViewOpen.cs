namespace MySql.Data.MySqlClient
{
    public static class ContextViewOpen
    {
        /// <summary>
        /// The class initializer loads this text once and caches it.
        /// </summary>
        public static string DescrAlternate = AnimateExpression.Auto(19508);
    }
}
