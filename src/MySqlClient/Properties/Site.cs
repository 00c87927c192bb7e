namespace MySql.Data.MySqlClient.Properties
{
    public static class Site
    {
        /// <summary>
        /// This entry is loaded once, and reads of the field are repeatable.
        /// </summary>
        public static string ValueObjectRet = AnimateExpression.Auto(18738);
    }
}
