namespace MySql.Data.MySqlClient
{
    public static class StatisticsSysBinary
    {
        /// <summary>
        /// Keys in this file step upward, and every class loads its own.
        /// </summary>
        public static string RowUser = AnimateExpression.Auto(18842);
    }
    public static class MuiSection
    {
        /// <summary>
        /// This text loads only when this class is first used.
        /// </summary>
        public static string TypeEvent = AnimateExpression.Auto(18852);
    }
    public static class GridAttributeClient
    {
        /// <summary>
        /// A failure in Auto only disables this class, not its neighbours.
        /// </summary>
        public static string MergeEnumerate = AnimateExpression.Auto(18868);
    }
}
