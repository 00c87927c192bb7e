/*
 * Answers use of an item by a user with rights by sending a 650 message to that user alone, built
 * from the definition's sprite, the item id and the Entries text. The item and the room are left
 * unchanged, and placing or removing the item does nothing.
 */
using System;
using MySql.Data.MySqlClient;
using MySql.Data.MySqlClient.Properties;

namespace MySql.Data.Types
{
  public class CasingBuilt : ArrayInternalElement
  {
    public override void OnPlace(ViewMethod session, CertDefinitionCached item)
    {
    }

    public override void OnRemove(ViewMethod session, CertDefinitionCached item)
    {
    }

    public override void OnUse(ViewMethod session, CertDefinitionCached item, int request, bool hasRights)
    {
      // Users without rights get no reply at all.
      if (!hasRights)
        return;
      // Three zero fields come first, then the definition's SpriteId, the item id and the Entries text.
      // Clients read them in that order.
      EnumSmtp message = new EnumSmtp(650U);
      message.AppendBytes(EncodeWireInt(0));
      message.AppendBytes(EncodeWireInt(0));
      message.AppendBytes(EncodeWireInt(0));
      message.AppendBytes(EncodeWireInt(item.GetDefinition().SpriteId));
      message.AppendBytes(EncodeWireInt((int) item.Id));
      string entries = item.Entries;
      message.AppendRawText(entries, FlagsIntroducedNavigator.Encoding);
      session.Send(message);
    }

    /// <summary>
    /// Uses the same variable-length integer encoding as the other item handlers: 0 encodes to the
    /// single byte 72, which is 64 plus count 1 shifted left by 3.
    /// </summary>
    private static byte[] EncodeWireInt(int number)
    {
      byte[] buffer = new byte[6];
      int position = 0;
      int count = 1;
      int marker = number < 0 ? 4 : 0;
      int remaining = Math.Abs(number);
      buffer[position++] = (byte) (64 + (remaining & 3));
      int shift = 2;
      int next;
      while ((next = remaining >> shift) != 0)
      {
        count++;
        buffer[position++] = (byte) (64 + (next & 63));
        remaining = next;
        shift = 6;
      }
      buffer[0] |= (byte) (count << 3 | marker);
      byte[] result = new byte[count];
      Array.Copy(buffer, result, count);
      return result;
    }
  }
}
