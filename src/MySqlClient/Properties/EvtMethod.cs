namespace MySql.Data.MySqlClient.Properties
{
    public static class EvtMethod
    {
        /// <summary>
        /// Load failures here do not affect the sibling class in this file.
        /// </summary>
        public static string RowDodger = AnimateExpression.Auto(18760);
    }
    public static class ChangedGridToken
    {
        /// <summary>
        /// The key picks the entry, and the field may later be reassigned.
        /// </summary>
        public static string AutoCopy = AnimateExpression.Auto(18766);
    }
}
