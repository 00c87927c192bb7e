namespace MySql.Data.MySqlClient
{
    public static class SecurityWindows
    {
        /// <summary>
        /// Both texts here load separately, on the first use of each class.
        /// </summary>
        public static string DescriptionBegintracka = AnimateExpression.Auto(19390);
    }
    public static class GridCollection
    {
        /// <summary>
        /// The key is twelve above the previous key in this file.
        /// </summary>
        public static string FileSet = AnimateExpression.Auto(19402);
    }
}
