namespace MySql.Data.MySqlClient.Properties
{
    public static class BoxOperator
    {
        /// <summary>
        /// The class initializer fills this field exactly once.
        /// </summary>
        public static string ChangeNormal = AnimateExpression.Auto(18972);
    }
}
