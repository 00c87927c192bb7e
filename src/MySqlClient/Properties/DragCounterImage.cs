namespace MySql.Data.MySqlClient.Properties
{
    public static class DragCounterImage
    {
        /// <summary>
        /// The text is loaded on first access and then reused.
        /// </summary>
        public static string License = AnimateExpression.Auto(20106);
    }
}
