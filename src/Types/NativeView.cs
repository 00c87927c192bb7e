namespace MySql.Data.Types
{
    public static class NativeView
    {
        /// <summary>
        /// Both classes here load independently, on first use.
        /// </summary>
        public static string Must = MySql.Data.MySqlClient.AnimateExpression.Auto(20132);
    }
    public static class DataCollectionParameters
    {
        /// <summary>
        /// The key sits eight above the previous key in this file.
        /// </summary>
        public static string SetIndices = MySql.Data.MySqlClient.AnimateExpression.Auto(20140);
    }
}
