namespace MySql.Data.MySqlClient.Properties
{
    public static class OperationIdentifierWeb
    {
        /// <summary>
        /// The text is fetched through Auto when this class is first used.
        /// </summary>
        public static string DsaPage = AnimateExpression.Auto(19352);
    }
}
