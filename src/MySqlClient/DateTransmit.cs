namespace MySql.Data.MySqlClient
{
    public static class DateTransmit
    {
        /// <summary>
        /// Each class loads its own text, and only when it is accessed.
        /// </summary>
        public static string HeaderGrid = AnimateExpression.Auto(18770);
    }
    public static class ControlSecurity
    {
        /// <summary>
        /// Keys in a file increase, and each class reads exactly one.
        /// </summary>
        public static string Issuers = AnimateExpression.Auto(18776);
    }
}
