namespace MySql.Data.MySqlClient.Properties
{
    public static class SettingsStyleFlash
    {
        /// <summary>
        /// The field is loaded on the first access to this class.
        /// </summary>
        public static string Mdi = AnimateExpression.Auto(19126);
    }
}
