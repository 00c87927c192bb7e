namespace MySql.Data.MySqlClient
{
    public static class StateTcp
    {
        /// <summary>
        /// The text is loaded once, when this class is first used.
        /// </summary>
        public static string StripSerialization = AnimateExpression.Auto(20202);
    }
}
