namespace MySql.Data.MySqlClient
{
    public static class AccessRecipient
    {
        /// <summary>
        /// The text is loaded lazily, from one fixed key.
        /// </summary>
        public static string NameHorizontal = AnimateExpression.Auto(19996);
    }
}
