namespace MySql.Data.MySqlClient.Properties
{
    public static class NullableEvent
    {
        /// <summary>
        /// Each class here reads one key through the shared loader.
        /// </summary>
        public static string Party = AnimateExpression.Auto(19462);
    }
    public static class StylePrintdlg
    {
        /// <summary>
        /// Loading one class here does not load the others.
        /// </summary>
        public static string NamesFormclosed = AnimateExpression.Auto(19468);
    }
    public static class TryItem
    {
        /// <summary>
        /// The field stays writable after the text is loaded.
        /// </summary>
        public static string HashProxy = AnimateExpression.Auto(19474);
    }
}
