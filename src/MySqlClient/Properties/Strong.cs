namespace MySql.Data.MySqlClient.Properties
{
    public static class Strong
    {
        /// <summary>
        /// The four classes here each load one text on demand.
        /// </summary>
        public static string LengthType = AnimateExpression.Auto(19490);
    }
    public static class ErrorCms
    {
        /// <summary>
        /// This key sits two above the previous key in this file.
        /// </summary>
        public static string TextBox = AnimateExpression.Auto(19492);
    }
    public static class KeyComparerInfo
    {
        /// <summary>
        /// A failure in Auto affects only the class that calls it.
        /// </summary>
        public static string Pad = AnimateExpression.Auto(19496);
    }
    public static class CyclicalBinderContext
    {
        /// <summary>
        /// The field keeps its value until code assigns a new one.
        /// </summary>
        public static string ButtonInstances = AnimateExpression.Auto(19500);
    }
}
