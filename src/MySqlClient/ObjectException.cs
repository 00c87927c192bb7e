namespace MySql.Data.MySqlClient
{
    public static class ObjectException
    {
        /// <summary>
        /// The static field is filled once and then returned on each read.
        /// </summary>
        public static string MetadataTicks = AnimateExpression.Auto(18798);
    }
}
