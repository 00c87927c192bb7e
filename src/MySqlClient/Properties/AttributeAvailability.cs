namespace MySql.Data.MySqlClient.Properties
{
    public static class AttributeAvailability
    {
        /// <summary>
        /// Each text loads on first use, from its own key.
        /// </summary>
        public static string OnlyPicker = AnimateExpression.Auto(19208);
    }
    public static class BackParseProperty
    {
        /// <summary>
        /// A load failure here does not affect the class above.
        /// </summary>
        public static string Defined = AnimateExpression.Auto(19222);
    }
}
