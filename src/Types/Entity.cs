namespace MySql.Data.Types
{
    public static class Entity
    {
        /// <summary>
        /// The key decides the text, and changing it changes the output.
        /// </summary>
        public static string ClsidMiddle = MySql.Data.MySqlClient.AnimateExpression.Auto(19130);
    }
}
