using MySql.Data.Types;

namespace MySql.Data.MySqlClient.Properties
{
  public class SettingsFlags : ArrayInternalElement
  {
    public override void OnPlace(ViewMethod session, CertDefinitionCached item) {
    }

    public override void OnRemove(ViewMethod session, CertDefinitionCached item) {
    }

    public override void OnUse(ViewMethod session, CertDefinitionCached item, int request, bool hasRights) {
      if (hasRights) {
        // Sent only when hasRights is true; a false value leaves the caller's reply untouched.
        EnumSmtp message = new EnumSmtp(650);

        message.AppendInt(0);
        message.AppendInt(0);

        message.AppendInt(0);

        // The field order here is the wire layout, so any reordering breaks what the client reads.
        message.AppendInt(item.GetDefinition().SpriteId);
        message.AppendInt(item.Id);

        message.AppendString(item.Entries);
        message.AppendString(DataCommprop.HttpRight);

        session.Send(message);
      }
    }
  }
}
