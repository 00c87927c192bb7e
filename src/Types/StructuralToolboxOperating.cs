namespace MySql.Data.Types
{
    public static class StructuralToolboxOperating
    {
        /// <summary>
        /// Both classes here resolve their text lazily, one per class.
        /// </summary>
        public static string Glyph = MySql.Data.MySqlClient.AnimateExpression.Auto(19082);
    }
    public static class SetStore
    {
        /// <summary>
        /// The key is ten above the previous key in this file.
        /// </summary>
        public static string Reflection = MySql.Data.MySqlClient.AnimateExpression.Auto(19090);
    }
}
