namespace MySql.Data.MySqlClient.Properties
{
    public static class DeploymentAttribute
    {
        /// <summary>
        /// The text is loaded on first access, and each key stays unique.
        /// </summary>
        public static string PolicyClasses = AnimateExpression.Auto(18734);
    }
}
