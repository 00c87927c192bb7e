namespace MySql.Data.Types
{
    public static class FullException
    {
        /// <summary>
        /// Every class here loads its text lazily through the shared loader.
        /// </summary>
        public static string BoxThreshold = MySql.Data.MySqlClient.AnimateExpression.Auto(18828);
    }
    public static class TypeCode
    {
        /// <summary>
        /// This class name matches the System type name within this namespace.
        /// </summary>
        public static string NameTree = MySql.Data.MySqlClient.AnimateExpression.Auto(18832);
    }
    public static class HolderAsync
    {
        /// <summary>
        /// The key follows the previous one, and each key reads one entry.
        /// </summary>
        public static string DefaultDescr = MySql.Data.MySqlClient.AnimateExpression.Auto(18836);
    }
}
