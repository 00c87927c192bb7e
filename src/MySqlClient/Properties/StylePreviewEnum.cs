namespace MySql.Data.MySqlClient.Properties
{
    public static class StylePreviewEnum
    {
        /// <summary>
        /// The text is loaded once, when the class is first touched.
        /// </summary>
        public static string LevelMargin = AnimateExpression.Auto(19952);
    }
}
