namespace MySql.Data.MySqlClient
{
    public static class ProviderNullableEvent
    {
        /// <summary>
        /// The text is resolved on first use of this class and then cached.
        /// </summary>
        public static string RefusedSection = AnimateExpression.Auto(18756);
    }
}
