namespace MySql.Data.MySqlClient
{
    public static class OlecmdexecoptProxy
    {
        /// <summary>
        /// Each class initializer calls Auto once for its field.
        /// </summary>
        public static string RightMask = AnimateExpression.Auto(19100);
    }
    public static class ResourceData
    {
        /// <summary>
        /// The text is fixed after loading unless code reassigns it.
        /// </summary>
        public static string NameOperation = AnimateExpression.Auto(19122);
    }
}
