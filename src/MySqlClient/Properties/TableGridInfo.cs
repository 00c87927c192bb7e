namespace MySql.Data.MySqlClient.Properties
{
    /// <summary>
    /// The text is loaded lazily, on the first use of this class.
    /// </summary>
    public static class TableGridInfo
    {
        /// <summary>
        /// An exception in Auto here surfaces as a TypeInitializationException on every access.
        /// </summary>
        public static string RangeState = AnimateExpression.Auto(18650);
    }
}
