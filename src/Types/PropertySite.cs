namespace MySql.Data.Types
{
    public static class PropertySite
    {
        /// <summary>
        /// These three classes load separately on first access, not together.
        /// </summary>
        public static string Detect = MySql.Data.MySqlClient.AnimateExpression.Auto(18802);
    }
    public static class ArgsClient
    {
        /// <summary>
        /// The key sits six above the previous one in this file.
        /// </summary>
        public static string FormatUsername = MySql.Data.MySqlClient.AnimateExpression.Auto(18808);
    }
    public static class WaitPropertyContext
    {
        /// <summary>
        /// The writable field can be overwritten by any calling code.
        /// </summary>
        public static string ViewWas = MySql.Data.MySqlClient.AnimateExpression.Auto(18814);
    }
}
