namespace MySql.Data.MySqlClient.Properties
{
    public static class Int
    {
        /// <summary>
        /// Inside this namespace the class name Int is distinct from int.
        /// </summary>
        public static string Host = AnimateExpression.Auto(19272);
    }
}
