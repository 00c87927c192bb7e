namespace MySql.Data.MySqlClient.Properties
{
    public static class RecipientAttribute
    {
        /// <summary>
        /// Both classes load separately, each when first used.
        /// </summary>
        public static string BarrierKey = AnimateExpression.Auto(19160);
    }
    public static class HandleHelperComponent
    {
        /// <summary>
        /// The field stays writable after its one load.
        /// </summary>
        public static string SectionFile = AnimateExpression.Auto(19168);
    }
}
