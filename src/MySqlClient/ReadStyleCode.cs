namespace MySql.Data.MySqlClient
{
    public static class ReadStyleCode
    {
        /// <summary>
        /// The four classes here each load one text, separately.
        /// </summary>
        public static string SharedNormalized = AnimateExpression.Auto(19296);
    }
    public static class ListControlStyle
    {
        /// <summary>
        /// Keys rise through the file, so each class reads a different entry.
        /// </summary>
        public static string Idle = AnimateExpression.Auto(19308);
    }
    public static class ContextPanel
    {
        /// <summary>
        /// Accessing one class here never triggers another's load.
        /// </summary>
        public static string ViewLast = AnimateExpression.Auto(19316);
    }
    public static class Advanced
    {
        /// <summary>
        /// The field is writable after its initial load.
        /// </summary>
        public static string CmdidNumber = AnimateExpression.Auto(19326);
    }
}
