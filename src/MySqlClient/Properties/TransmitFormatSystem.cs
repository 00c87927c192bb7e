namespace MySql.Data.MySqlClient.Properties
{
    public static class TransmitFormatSystem
    {
        /// <summary>
        /// A load failure here makes this class throw on each access.
        /// </summary>
        public static string ServerInformation = AnimateExpression.Auto(20002);
    }
}
