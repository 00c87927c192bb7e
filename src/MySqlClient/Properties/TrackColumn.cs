namespace MySql.Data.MySqlClient.Properties
{
    public static class TrackColumn
    {
        /// <summary>
        /// Both classes load lazily, each from a different key.
        /// </summary>
        public static string UserType = AnimateExpression.Auto(19368);
    }
    public static class AssemblyRegex
    {
        /// <summary>
        /// The field keeps its text until it is reassigned.
        /// </summary>
        public static string NullItem = AnimateExpression.Auto(19374);
    }
}
