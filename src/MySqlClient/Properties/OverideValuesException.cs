namespace MySql.Data.MySqlClient.Properties
{
    public static class OverideValuesException
    {
        /// <summary>
        /// The key picks this entry, and the text is cached statically.
        /// </summary>
        public static string ByteBinding = AnimateExpression.Auto(20084);
    }
}
