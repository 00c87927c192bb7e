namespace MySql.Data.MySqlClient.Properties
{
    public static class PingContextTransform
    {
        /// <summary>
        /// The three classes here each load one text on first use.
        /// </summary>
        public static string FtpHorizontal = AnimateExpression.Auto(19868);
    }
    public static class CellRowEvt
    {
        /// <summary>
        /// Keys rise by ten in this file, and each class reads one.
        /// </summary>
        public static string Hdm = AnimateExpression.Auto(19878);
    }
    public static class TextTool
    {
        /// <summary>
        /// The field stays writable after the text loads.
        /// </summary>
        public static string SplitterResource = AnimateExpression.Auto(19888);
    }
}
