namespace MySql.Data.Types
{
    public static class NativeHandlerIdentity
    {
        /// <summary>
        /// Auto is reached here by its full namespace from the Types namespace.
        /// </summary>
        public static string LongDispid = MySql.Data.MySqlClient.AnimateExpression.Auto(18736);
    }
}
