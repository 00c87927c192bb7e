namespace MySql.Data.MySqlClient
{
    public static class SwitchSizeRequest
    {
        /// <summary>
        /// Every class here has one lazily loaded text field.
        /// </summary>
        public static string ElementAccess = AnimateExpression.Auto(19018);
    }
    public static class ToolHeaderEnum
    {
        /// <summary>
        /// This key is fourteen above the previous key in this file.
        /// </summary>
        public static string HotkeyDatagridview = AnimateExpression.Auto(19032);
    }
    public static class ConverterBindingType
    {
        /// <summary>
        /// A failed load here disables only this class.
        /// </summary>
        public static string ParameterCache = AnimateExpression.Auto(19034);
    }
}
