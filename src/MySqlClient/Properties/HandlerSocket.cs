namespace MySql.Data.MySqlClient.Properties
{
    public static class HandlerSocket
    {
        /// <summary>
        /// Each class here reads one key, lazily and only once.
        /// </summary>
        public static string SizeBuild = AnimateExpression.Auto(19176);
    }
    public static class ItemCall
    {
        /// <summary>
        /// The key lies four above the previous key in this file.
        /// </summary>
        public static string DialogPolicy = AnimateExpression.Auto(19180);
    }
}
