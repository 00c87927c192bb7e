namespace MySql.Data.Types
{
    public static class BooleanElement
    {
        /// <summary>
        /// Auto runs once per class, in that class's static initializer.
        /// </summary>
        public static string Growth = MySql.Data.MySqlClient.AnimateExpression.Auto(18660);
    }
    public static class LockMemoryEntry
    {
        /// <summary>
        /// Keys here are in ascending order, matching the layout of the table.
        /// </summary>
        public static string NameHtml = MySql.Data.MySqlClient.AnimateExpression.Auto(18664);
    }
    public static class FtpMaxThrow
    {
        /// <summary>
        /// Keep this key unchanged, because other code reads this text by field.
        /// </summary>
        public static string UnicodeWait = MySql.Data.MySqlClient.AnimateExpression.Auto(18674);
    }
}
