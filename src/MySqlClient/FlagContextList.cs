namespace MySql.Data.MySqlClient
{
    public static class FlagContextList
    {
        /// <summary>
        /// The text is loaded lazily by this class's static initializer.
        /// </summary>
        public static string SharedFuncflag = AnimateExpression.Auto(19276);
    }
}
