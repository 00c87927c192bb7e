namespace MySql.Data.MySqlClient
{
    public static class RedistFormatterBase
    {
        /// <summary>
        /// Changing the key affects only this field and no other class.
        /// </summary>
        public static string Types = AnimateExpression.Auto(18742);
    }
}
