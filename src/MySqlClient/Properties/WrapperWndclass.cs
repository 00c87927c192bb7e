namespace MySql.Data.MySqlClient.Properties
{
    public static class WrapperWndclass
    {
        /// <summary>
        /// The value comes from Auto and stays until something assigns it.
        /// </summary>
        public static string PointNet = AnimateExpression.Auto(18782);
    }
}
