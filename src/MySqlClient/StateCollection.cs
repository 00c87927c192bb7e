namespace MySql.Data.MySqlClient
{
    public static class StateCollection
    {
        /// <summary>
        /// The three classes here each load one text on first use.
        /// </summary>
        public static string ObjectHdn = AnimateExpression.Auto(20234);
    }
    public static class InfoDate
    {
        /// <summary>
        /// Keys rise through the file, so no entry is shared.
        /// </summary>
        public static string DescrLbn = AnimateExpression.Auto(20248);
    }
    public static class Popup
    {
        /// <summary>
        /// The field stays writable after it loads.
        /// </summary>
        public static string PermissionValue = AnimateExpression.Auto(20252);
    }
}
