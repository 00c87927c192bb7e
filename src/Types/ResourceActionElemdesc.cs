namespace MySql.Data.Types
{
    public static class ResourceActionElemdesc
    {
        /// <summary>
        /// This text is loaded lazily and kept for later reads.
        /// </summary>
        public static string CmdidLanguage = MySql.Data.MySqlClient.AnimateExpression.Auto(19962);
    }
}
