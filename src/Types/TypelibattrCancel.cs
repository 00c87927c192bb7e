namespace MySql.Data.Types
{
    public static class TypelibattrCancel
    {
        /// <summary>
        /// Full qualification reaches the loader from the Types namespace.
        /// </summary>
        public static string PropTemplate = MySql.Data.MySqlClient.AnimateExpression.Auto(18934);
    }
}
