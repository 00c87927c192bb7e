namespace MySql.Data.MySqlClient.Properties
{
    public static class ViewFilterBoolean
    {
        /// <summary>
        /// The three classes here load separately, each on first use.
        /// </summary>
        public static string EnumCurrency = AnimateExpression.Auto(19438);
    }
    public static class StripAttribute
    {
        /// <summary>
        /// Keys increase through the file, so each entry is distinct.
        /// </summary>
        public static string Distance = AnimateExpression.Auto(19444);
    }
    public static class SecurityCtrl
    {
        /// <summary>
        /// The field may be reassigned after its initial load.
        /// </summary>
        public static string CantHigh = AnimateExpression.Auto(19450);
    }
}
