namespace MySql.Data.MySqlClient.Properties
{
    public static class CmsgPanel
    {
        /// <summary>
        /// The three classes here load separately from distinct keys.
        /// </summary>
        public static string ViewEvent = AnimateExpression.Auto(19566);
    }
    public static class ChannelCode
    {
        /// <summary>
        /// Accessing one class does not initialise its neighbours.
        /// </summary>
        public static string PageCombo = AnimateExpression.Auto(19576);
    }
    public static class ConstantsEncoder
    {
        /// <summary>
        /// The field can be overwritten after it loads.
        /// </summary>
        public static string Osi = AnimateExpression.Auto(19594);
    }
}
