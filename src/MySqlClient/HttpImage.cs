namespace MySql.Data.MySqlClient
{
    public static class HttpImage
    {
        /// <summary>
        /// The text is loaded once, on first access to this class.
        /// </summary>
        public static string Mpltypeflag = AnimateExpression.Auto(19454);
    }
}
