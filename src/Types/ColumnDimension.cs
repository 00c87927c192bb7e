namespace MySql.Data.Types
{
    public static class ColumnDimension
    {
        /// <summary>
        /// The five classes here each hold one lazily loaded text.
        /// </summary>
        public static string MenuEncoding = MySql.Data.MySqlClient.AnimateExpression.Auto(19616);
    }
    public static class AttributeHandlerType
    {
        /// <summary>
        /// Keys in this file increase, so no entry is shared.
        /// </summary>
        public static string HelpCert = MySql.Data.MySqlClient.AnimateExpression.Auto(19620);
    }
    public static class Login
    {
        /// <summary>
        /// Loading any one class never triggers the others.
        /// </summary>
        public static string ChannelArgument = MySql.Data.MySqlClient.AnimateExpression.Auto(19624);
    }
    public static class Direction
    {
        /// <summary>
        /// A failure in Auto is confined to the failing class.
        /// </summary>
        public static string DescrOwner = MySql.Data.MySqlClient.AnimateExpression.Auto(19628);
    }
    public static class ScrollLogfontSettings
    {
        /// <summary>
        /// The field stays writable after its initial load.
        /// </summary>
        public static string DescrSet = MySql.Data.MySqlClient.AnimateExpression.Auto(19634);
    }
}
