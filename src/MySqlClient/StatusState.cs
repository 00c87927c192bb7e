namespace MySql.Data.MySqlClient
{
    public static class StatusState
    {
        /// <summary>
        /// Each class loads its own text and only when accessed.
        /// </summary>
        public static string ObjectObj = AnimateExpression.Auto(20216);
    }
    public static class GeneratorEntryProperty
    {
        /// <summary>
        /// The field caches the text after the first load.
        /// </summary>
        public static string Fit = AnimateExpression.Auto(20222);
    }
}
