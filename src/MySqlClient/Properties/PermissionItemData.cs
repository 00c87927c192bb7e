namespace MySql.Data.MySqlClient.Properties
{
    public static class PermissionItemData
    {
        /// <summary>
        /// The text is loaded on first use and kept statically.
        /// </summary>
        public static string MetadataOnitemstateicon = AnimateExpression.Auto(19610);
    }
}
