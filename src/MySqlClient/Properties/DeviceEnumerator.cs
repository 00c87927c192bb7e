namespace MySql.Data.MySqlClient.Properties
{
    public static class DeviceEnumerator
    {
        /// <summary>
        /// A single key maps to a single text, loaded once per process.
        /// </summary>
        public static string NextKey = AnimateExpression.Auto(18938);
    }
}
