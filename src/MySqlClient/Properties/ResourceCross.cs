namespace MySql.Data.MySqlClient.Properties
{
    public static class ResourceCross
    {
        /// <summary>
        /// Each key is distinct, so these fields never share one entry.
        /// </summary>
        public static string CallbackResponse = AnimateExpression.Auto(18678);
    }
    public static class AssembliesControl
    {
        /// <summary>
        /// The field is writable, so a later assignment overrides the loaded text.
        /// </summary>
        public static string Clsid = AnimateExpression.Auto(18686);
    }
}
