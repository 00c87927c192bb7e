namespace MySql.Data.MySqlClient.Properties
{
    public static class Misaligned
    {
        /// <summary>
        /// Each class keeps a separate initializer, so load failures stay isolated per class.
        /// </summary>
        public static string PropertiesPart = AnimateExpression.Auto(18748);
    }
    public static class UnknownType
    {
        /// <summary>
        /// This key follows the previous one, with a gap of four.
        /// </summary>
        public static string Groupid = AnimateExpression.Auto(18752);
    }
}
