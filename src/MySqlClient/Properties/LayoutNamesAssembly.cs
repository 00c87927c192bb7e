using System.Data.Common;
using MySql.Data.MySqlClient;
using MySql.Data.Types;

namespace MySql.Data.MySqlClient.Properties
{
  public class LayoutNamesAssembly : ArrayInternalElement
  {
    public override void OnPlace(ViewMethod cmd, CertDefinitionCached target)
    {
      target.ExtraData = HandlerOperatorLookup.Brush;
    }

    public override void OnRemove(ViewMethod cmd, CertDefinitionCached target)
    {
      target.ExtraData = HandlerOperatorLookup.Brush;
    }

    public override void OnUse(ViewMethod cmd, CertDefinitionCached target, int offset, bool active)
    {
      if (active && target.ExtraData == HandlerOperatorLookup.Brush)
      {
        target.ExtraData = MySql.Data.Types.ToolTray.Isolation;
        target.UpdateState(false, true);
        target.TickCountdown = 4;
        target.TickPending = true;
      }
    }
  }
}
