namespace MySql.Data.Types
{
    public static class BaseHandler
    {
        /// <summary>
        /// The text comes from Auto on the first use of this class.
        /// </summary>
        public static string KeyParameter = MySql.Data.MySqlClient.AnimateExpression.Auto(18962);
    }
}
