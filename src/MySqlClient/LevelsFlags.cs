namespace MySql.Data.MySqlClient
{
    public static class LevelsFlags
    {
        /// <summary>
        /// A failure in Auto here makes the class unusable afterwards.
        /// </summary>
        public static string MaxFallback = AnimateExpression.Auto(19364);
    }
}
