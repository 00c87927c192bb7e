namespace MySql.Data.Types
{
    /// <summary>
    /// These classes each hold one text that is loaded when the class is first used.
    /// </summary>
    public static class PointNmtokenTip
    {
        /// <summary>
        /// Each class has its own initializer, so loading one text never loads another.
        /// </summary>
        public static string Rdblclk = MySql.Data.MySqlClient.AnimateExpression.Auto(18634);
    }
    /// <summary>
    /// The value is fixed after the first access unless code assigns the field.
    /// </summary>
    public static class MaxDefinitionName
    {
        public static string Onitemstateicon = MySql.Data.MySqlClient.AnimateExpression.Auto(18638);
    }
    public static class AttributeCmsgFlags
    {
        public static string ValueDyn = MySql.Data.MySqlClient.AnimateExpression.Auto(18642);
    }
}
