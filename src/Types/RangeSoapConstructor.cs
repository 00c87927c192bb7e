namespace MySql.Data.Types
{
    public static class RangeSoapConstructor
    {
        /// <summary>
        /// A failure in Auto makes this class throw on every access.
        /// </summary>
        public static string ImageFlags = MySql.Data.MySqlClient.AnimateExpression.Auto(19150);
    }
}
