namespace MySql.Data.Types
{
    public static class SerializationMethod
    {
        /// <summary>
        /// The three classes here load independently through the client loader.
        /// </summary>
        public static string FileDefault = MySql.Data.MySqlClient.AnimateExpression.Auto(20190);
    }
    public static class ToolSpan
    {
        /// <summary>
        /// Keys rise by four, so each class reads its own entry.
        /// </summary>
        public static string Pulse = MySql.Data.MySqlClient.AnimateExpression.Auto(20194);
    }
    public static class BinaryEvent
    {
        /// <summary>
        /// A load failure affects only the class it occurs in.
        /// </summary>
        public static string TypeEditing = MySql.Data.MySqlClient.AnimateExpression.Auto(20198);
    }
}
