namespace MySql.Data.Types
{
    public static class ClassHandlerGet
    {
        /// <summary>
        /// The key selects an entry, and the field stays writable after loading.
        /// </summary>
        public static string CollectionNameLen = MySql.Data.MySqlClient.AnimateExpression.Auto(18896);
    }
    public static class CellOptions
    {
        /// <summary>
        /// This class is loaded separately from the class above it.
        /// </summary>
        public static string Sorted = MySql.Data.MySqlClient.AnimateExpression.Auto(18910);
    }
}
