namespace MySql.Data.MySqlClient
{
    using MySql.Data.MySqlClient.Properties;

    /// <summary>
    /// The wired trigger "periodic": its settings dialog holds one number (Entries, the seconds
    /// between two firings); placed, it starts its cycle, whose Next fires it again each period
    /// while Entries holds one.
    /// </summary>
    public class GripPara : MySql.Data.Types.Type
    {
        public override void OnPlace(ViewMethod session, CertDefinitionCached item)
        {
            item.TickPending = true;
        }

        public override void OnRemove(ViewMethod session, CertDefinitionCached item)
        {
            item.TickPending = false;
        }
    }
}
