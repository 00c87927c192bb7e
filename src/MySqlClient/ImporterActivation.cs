namespace MySql.Data.MySqlClient
{
    public static class ImporterActivation
    {
        /// <summary>
        /// Keep this key stable, because it decides the returned text.
        /// </summary>
        public static string CollectionsNode = AnimateExpression.Auto(19000);
    }
}
