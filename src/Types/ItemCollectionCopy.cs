namespace MySql.Data.Types
{
    public static class ItemCollectionCopy
    {
        /// <summary>
        /// Each class loads independently, and keys rise through the file.
        /// </summary>
        public static string ContextBase = MySql.Data.MySqlClient.AnimateExpression.Auto(18942);
    }
    public static class AttributeImplemented
    {
        /// <summary>
        /// The field holds the loaded text until code assigns another value.
        /// </summary>
        public static string DayHttp = MySql.Data.MySqlClient.AnimateExpression.Auto(18948);
    }
}
