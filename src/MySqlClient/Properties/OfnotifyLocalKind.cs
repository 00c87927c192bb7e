namespace MySql.Data.MySqlClient.Properties
{
    public static class OfnotifyLocalKind
    {
        /// <summary>
        /// The field is filled once by the class's initializer.
        /// </summary>
        public static string Xfl = AnimateExpression.Auto(19666);
    }
}
