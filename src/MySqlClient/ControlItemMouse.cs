namespace MySql.Data.MySqlClient
{
    public static class ControlItemMouse
    {
        /// <summary>
        /// If Auto throws, this class stays unusable for the process lifetime.
        /// </summary>
        public static string Round = AnimateExpression.Auto(18732);
    }
}
