namespace MySql.Data.MySqlClient.Properties
{
    public static class DataMarshalMethod
    {
        /// <summary>
        /// The key is fixed, and the result is cached in a static field.
        /// </summary>
        public static string Picture = AnimateExpression.Auto(18826);
    }
}
