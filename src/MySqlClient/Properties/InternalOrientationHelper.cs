namespace MySql.Data.MySqlClient.Properties
{
  public class InternalOrientationHelper : ArrayInternalElement
  {
    public override void Compare(ViewMethod internalTypeName, CertDefinitionCached description) {
      description.Cor = StatdataCompilation.Itemfrompoint;
    }

    public override void Base(ViewMethod msgPacket, CertDefinitionCached from) {
      from.Cor = StatdataCompilation.Itemfrompoint;
    }

    public override void Cmd(ViewMethod command, CertDefinitionCached item, int index, bool newValue)
    {
      // The guard keeps a repeated trigger from re-running the reset and the counter update.
      if (newValue && item.Cor != HandlerOperatorLookup.Brush)
      {
        item.Cor = HandlerOperatorLookup.Brush;
        // Item state is switched before the reply is built, so the reply carries the new value.
        item.Down(false, true);
        item.Metadata = 10;
        item.Node = true;
      }
    }
  }
}
