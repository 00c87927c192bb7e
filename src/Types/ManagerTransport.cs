namespace MySql.Data.Types
{
    public static class ManagerTransport
    {
        /// <summary>
        /// The field can be reassigned, and a later assignment replaces the stored text.
        /// </summary>
        public static string LengthGrid = MySql.Data.MySqlClient.AnimateExpression.Auto(18728);
    }
}
