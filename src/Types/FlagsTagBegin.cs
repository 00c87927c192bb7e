namespace MySql.Data.Types
{
    public static class FlagsTagBegin
    {
        /// <summary>
        /// The field is filled once by the class initializer.
        /// </summary>
        public static string AllowInvalid = MySql.Data.MySqlClient.AnimateExpression.Auto(19992);
    }
}
