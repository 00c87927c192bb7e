/*
 * Compare and Base each reset target.Cor to Brush. Cmd acts only when active is true and Cor is
 * still Brush. It then moves Cor to Isolation and sets Down, Metadata and Node, so only one Cmd
 * takes effect per reset.
 */
using System.Data.Common;
using MySql.Data.MySqlClient;
using MySql.Data.Types;

namespace MySql.Data.MySqlClient.Properties
{
  public class LayoutNamesAssembly : ArrayInternalElement
  {
    public override void Compare(ViewMethod cmd, CertDefinitionCached target)
    {
      target.Cor = HandlerOperatorLookup.Brush;
    }

    public override void Base(ViewMethod cmd, CertDefinitionCached target)
    {
      target.Cor = HandlerOperatorLookup.Brush;
    }

    public override void Cmd(ViewMethod cmd, CertDefinitionCached target, int offset, bool active)
    {
      if (active && target.Cor == HandlerOperatorLookup.Brush)
      {
        target.Cor = MySql.Data.Types.ToolTray.Isolation;
        target.Down(false, true);
        target.Metadata = 4;
        target.Node = true;
      }
    }
  }
}
