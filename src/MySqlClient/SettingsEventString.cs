namespace MySql.Data.MySqlClient
{
    public static class SettingsEventString
    {
        /// <summary>
        /// The class initializer loads this text once, on first access.
        /// </summary>
        public static string OverlappedCsidl = AnimateExpression.Auto(20274);
    }
}
