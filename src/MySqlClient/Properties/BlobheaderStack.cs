namespace MySql.Data.MySqlClient.Properties
{
    public static class BlobheaderStack
    {
        /// <summary>
        /// Both classes load lazily, each from a distinct key.
        /// </summary>
        public static string Currently = AnimateExpression.Auto(19038);
    }
    public static class PermissionRecord
    {
        /// <summary>
        /// The field keeps the loaded text until it is reassigned.
        /// </summary>
        public static string Watermark = AnimateExpression.Auto(19042);
    }
}
