namespace MySql.Data.MySqlClient.Properties
{
  public class InternalOrientationHelper : ArrayInternalElement
  {
    public override void OnPlace(ViewMethod session, CertDefinitionCached item) {
      item.ExtraData = StatdataCompilation.Itemfrompoint;
    }

    public override void OnRemove(ViewMethod session, CertDefinitionCached item) {
      item.ExtraData = StatdataCompilation.Itemfrompoint;
    }

    public override void OnUse(ViewMethod session, CertDefinitionCached item, int request, bool hasRights)
    {
      // The guard keeps a repeated trigger from re-running the reset and the counter update.
      if (hasRights && item.ExtraData != HandlerOperatorLookup.Brush)
      {
        item.ExtraData = HandlerOperatorLookup.Brush;
        // Item state is switched before the reply is built, so the reply carries the new value.
        item.UpdateState(false, true);
        item.TickCountdown = 10;
        item.TickPending = true;
      }
    }
  }
}
