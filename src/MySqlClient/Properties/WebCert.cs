namespace MySql.Data.MySqlClient.Properties
{
    /// <summary>
    /// Each text resource is read from the encoded table once, when its class is first touched.
    /// </summary>
    public static class WebCert
    {
        /// <summary>
        /// This field is public and writable, so any caller can replace the loaded text.
        /// </summary>
        public static string TextQuery = AnimateExpression.Auto(18624);
    }
}
