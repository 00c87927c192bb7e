/*
 * Item behaviour with two states in ExtraData. Placing or removing the item resets it to Brush. A
 * use by someone with rights, while the item is in Brush, switches it to Isolation, pushes the
 * state update, and arms a four-tick countdown.
 */
using System.Data.Common;
using MySql.Data.MySqlClient;
using MySql.Data.Types;

namespace MySql.Data.MySqlClient.Properties
{
  public class LayoutNamesAssembly : ArrayInternalElement
  {
    public override void OnPlace(ViewMethod session, CertDefinitionCached item)
    {
      item.ExtraData = HandlerOperatorLookup.Brush;
    }

    public override void OnRemove(ViewMethod session, CertDefinitionCached item)
    {
      item.ExtraData = HandlerOperatorLookup.Brush;
    }

    public override void OnUse(ViewMethod session, CertDefinitionCached item, int request, bool hasRights)
    {
      // Uses while the item is not in Brush, such as during the countdown, do nothing.
      if (hasRights && item.ExtraData == HandlerOperatorLookup.Brush)
      {
        item.ExtraData = MySql.Data.Types.ToolTray.Isolation;
        item.UpdateState(false, true);
        item.TickCountdown = 4;
        item.TickPending = true;
      }
    }
  }
}
