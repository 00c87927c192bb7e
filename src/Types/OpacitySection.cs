namespace MySql.Data.Types
{
    public static class OpacitySection
    {
        /// <summary>
        /// The three classes here load separately through the client loader.
        /// </summary>
        public static string HwndObject = MySql.Data.MySqlClient.AnimateExpression.Auto(19920);
    }
    public static class Namespace
    {
        /// <summary>
        /// This class name matches a keyword-like word but is a type name.
        /// </summary>
        public static string Reg = MySql.Data.MySqlClient.AnimateExpression.Auto(19932);
    }
    public static class Values
    {
        /// <summary>
        /// A failure in Auto affects only this class.
        /// </summary>
        public static string Nte = MySql.Data.MySqlClient.AnimateExpression.Auto(19942);
    }
}
