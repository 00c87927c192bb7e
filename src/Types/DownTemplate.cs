namespace MySql.Data.Types
{
    public static class DownTemplate
    {
        /// <summary>
        /// This class loads its single text when first used.
        /// </summary>
        public static string BoxScrolling = MySql.Data.MySqlClient.AnimateExpression.Auto(19986);
    }
}
