namespace MySql.Data.MySqlClient
{
    public static class DisplayStream
    {
        /// <summary>
        /// Both classes here load independently, each on demand.
        /// </summary>
        public static string TitleValidated = AnimateExpression.Auto(19676);
    }
    public static class NumericDataOperator
    {
        /// <summary>
        /// This key is far above the previous one, unlike most gaps.
        /// </summary>
        public static string Override = AnimateExpression.Auto(19858);
    }
}
