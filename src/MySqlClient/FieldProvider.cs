using MySql.Data.MySqlClient.Properties;

namespace MySql.Data.MySqlClient
{
  public class FieldProvider : ArrayInternalElement
  {
    /// <summary>
    /// Resets the item to Brush and calls UpdateState(true, false).
    /// </summary>
    public override void OnPlace(ViewMethod session, CertDefinitionCached item)
    {
      item.ExtraData = HandlerOperatorLookup.Brush;
      item.UpdateState(true, false);
    }

    public override void OnRemove(ViewMethod session, CertDefinitionCached item)
    {
      // Resets the item to Brush without calling UpdateState.
      item.ExtraData = HandlerOperatorLookup.Brush;
    }

    public override void OnUse(ViewMethod session, CertDefinitionCached item, int request, bool hasRights)
    {
      // Returns early if the item is already Itemfrompoint, so repeated use does not call UpdateState
      // again or reset TickCountdown.
      if (item.ExtraData == StatdataCompilation.Itemfrompoint)
        return;
      item.ExtraData = StatdataCompilation.Itemfrompoint;
      item.UpdateState(false, true);
      // TickCountdown is set to 3 and TickPending to true only on the switch into Itemfrompoint.
      item.TickCountdown = 3;
      item.TickPending = true;
    }
  }
}
