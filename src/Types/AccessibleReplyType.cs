namespace MySql.Data.Types
{
    public static class AccessibleReplyType
    {
        /// <summary>
        /// This class depends on the client namespace for its loader.
        /// </summary>
        public static string CreationUnsafe = MySql.Data.MySqlClient.AnimateExpression.Auto(18788);
    }
}
