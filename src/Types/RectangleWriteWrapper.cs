namespace MySql.Data.Types
{
    public static class RectangleWriteWrapper
    {
        /// <summary>
        /// The four classes here load independently, each when first touched.
        /// </summary>
        public static string Untrusted = MySql.Data.MySqlClient.AnimateExpression.Auto(19524);
    }
    public static class HexLayout
    {
        /// <summary>
        /// Keys rise through the file, so each class reads its own entry.
        /// </summary>
        public static string AlgService = MySql.Data.MySqlClient.AnimateExpression.Auto(19528);
    }
    public static class SpanInfoMenu
    {
        /// <summary>
        /// A load failure makes only that class's accesses throw.
        /// </summary>
        public static string BackgroundOnly = MySql.Data.MySqlClient.AnimateExpression.Auto(19532);
    }
    public static class StringStart
    {
        /// <summary>
        /// Each field stays writable after its initial load.
        /// </summary>
        public static string Editcontrol = MySql.Data.MySqlClient.AnimateExpression.Auto(19540);
    }
}
