namespace MySql.Data.MySqlClient.Properties
{
    public static class SciiData
    {
        /// <summary>
        /// The key picks this entry, and the result is cached.
        /// </summary>
        public static string PictureHex = AnimateExpression.Auto(19656);
    }
}
