using MySql.Data.MySqlClient.Properties;

namespace MySql.Data.MySqlClient
{
  public class FieldProvider : ArrayInternalElement
  {
    /// <summary>
    /// Resets the item to Brush and calls Down(true, false).
    /// </summary>
    public override void OnPlace(ViewMethod sender, CertDefinitionCached color)
    {
      color.ExtraData = HandlerOperatorLookup.Brush;
      color.UpdateState(true, false);
    }

    public override void OnRemove(ViewMethod index, CertDefinitionCached cell)
    {
      // Resets the item to Brush without calling Down.
      cell.ExtraData = HandlerOperatorLookup.Brush;
    }

    public override void OnUse(ViewMethod lpsz, CertDefinitionCached value, int certificate, bool arguments)
    {
      // Returns early if the item is already Itemfrompoint, so repeated use does not call Down
      // again or reset Metadata.
      if (value.ExtraData == StatdataCompilation.Itemfrompoint)
        return;
      value.ExtraData = StatdataCompilation.Itemfrompoint;
      value.UpdateState(false, true);
      // Metadata is set to 3 and Node to true only on the switch into Itemfrompoint.
      value.TickCountdown = 3;
      value.TickPending = true;
    }
  }
}
