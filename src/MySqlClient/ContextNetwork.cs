namespace MySql.Data.MySqlClient
{
    public static class ContextNetwork
    {
        /// <summary>
        /// Both classes here load lazily, each from its own key.
        /// </summary>
        public static string BehaviorPredicate = AnimateExpression.Auto(20064);
    }
    public static class FieldBitmap
    {
        /// <summary>
        /// The field keeps its text until code reassigns it.
        /// </summary>
        public static string RevocationExpand = AnimateExpression.Auto(20070);
    }
}
