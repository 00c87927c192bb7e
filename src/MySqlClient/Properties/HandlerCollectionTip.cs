namespace MySql.Data.MySqlClient.Properties
{
    public static class HandlerCollectionTip
    {
        /// <summary>
        /// Both classes here load lazily, each from its own key.
        /// </summary>
        public static string FullLabel = AnimateExpression.Auto(18954);
    }
    public static class TableNameStruct
    {
        /// <summary>
        /// A key change here alters only this class's text.
        /// </summary>
        public static string SupportedExponent = AnimateExpression.Auto(18958);
    }
}
