namespace MySql.Data.MySqlClient
{
    public static class FoundTool
    {
        /// <summary>
        /// The three texts here load independently, on demand.
        /// </summary>
        public static string DescrWrong = AnimateExpression.Auto(19046);
    }
    public static class EnumeratorProtocolHost
    {
        /// <summary>
        /// The key follows the previous one, and each key reads one entry.
        /// </summary>
        public static string Dispid = AnimateExpression.Auto(19056);
    }
    public static class HandlerAttributeContext
    {
        /// <summary>
        /// The field is writable, so assignments replace the loaded value.
        /// </summary>
        public static string MetadataSync = AnimateExpression.Auto(19060);
    }
}
