using MySql.Data.Types;
using System;

namespace MySql.Data.MySqlClient.Properties
{
  public class HttpExpressionFlag : IStorageBufferBuffered
  {
    public void Get(ViewMethod length, NumberEventHost response)
    {
      RightHandle frames = FlagsIntroducedNavigator.Game.Rooms.GetRoom(length.User.Msg);
      if (frames == null)
        return;
      CertDefinitionCached item = frames.GetUpdate((uint)response.ReadInt());
      if (item == null) return;

      // Lower-casing makes the comparison case-insensitive on the item side.
      if (item.GetDefinition().Interaction.ToLower() == ItemEntry.Process)
      {
        EnumSmtp packet = new EnumSmtp(48);
        // Log is sent as text, not as a number.
        packet.AppendString(item.Id.ToString());
        packet.AppendString(item.ExtraData);

        length.Send(packet);
      }
    }
  }
}
