namespace MySql.Data.Types
{
    public static class ValueModeMethod
    {
        /// <summary>
        /// Each class loads its own entry, so one failure stays isolated.
        /// </summary>
        public static string TextDelay = MySql.Data.MySqlClient.AnimateExpression.Auto(19010);
    }
    public static class ControlArgsState
    {
        /// <summary>
        /// The key selects the text, and the field remains reassignable.
        /// </summary>
        public static string ShowHive = MySql.Data.MySqlClient.AnimateExpression.Auto(19014);
    }
}
