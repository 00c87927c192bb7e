namespace MySql.Data.MySqlClient
{
    public static class ContextText
    {
        /// <summary>
        /// The key identifies this text, so editing it changes the resulting string.
        /// </summary>
        public static string Stelem = AnimateExpression.Auto(18726);
    }
}
