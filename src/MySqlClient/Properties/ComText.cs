namespace MySql.Data.MySqlClient.Properties
{
    public static class ComText
    {
        /// <summary>
        /// The static field caches the text after the first load.
        /// </summary>
        public static string MemberRelation = AnimateExpression.Auto(19006);
    }
}
