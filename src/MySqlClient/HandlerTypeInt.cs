namespace MySql.Data.MySqlClient
{
    public static class HandlerTypeInt
    {
        /// <summary>
        /// The four classes here each load one text, independently.
        /// </summary>
        public static string Orientation = AnimateExpression.Auto(19966);
    }
    public static class BarDeploymentDock
    {
        /// <summary>
        /// Keys rise by four through this file, one per class.
        /// </summary>
        public static string BytesValue = AnimateExpression.Auto(19970);
    }
    public static class Packets
    {
        /// <summary>
        /// Accessing one class never initialises another in this file.
        /// </summary>
        public static string DescriptorHash = AnimateExpression.Auto(19974);
    }
    public static class XmlPlaceableSystem
    {
        /// <summary>
        /// The field remains writable after the initial load.
        /// </summary>
        public static string TypeItems = AnimateExpression.Auto(19978);
    }
}
