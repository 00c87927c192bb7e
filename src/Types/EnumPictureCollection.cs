namespace MySql.Data.Types
{
    public static class EnumPictureCollection
    {
        /// <summary>
        /// The text is read from the table once per process.
        /// </summary>
        public static string NetRange = MySql.Data.MySqlClient.AnimateExpression.Auto(19650);
    }
}
