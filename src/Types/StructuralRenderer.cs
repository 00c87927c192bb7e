/*
 * Item behaviour that ignores placing and removing and replies to a use with message 651. The
 * message holds the item's Entries text, sprite id and item id among fixed ints and text. It is
 * sent only when the user has rights and a session exists.
 */
using System;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using MySql.Data.MySqlClient.Properties;

namespace MySql.Data.Types
{
  public class StructuralRenderer : ArrayInternalElement
  {
    public override void OnPlace(ViewMethod session, CertDefinitionCached item)
    {
    }

    public override void OnRemove(ViewMethod session, CertDefinitionCached item)
    {
    }

    public override void OnUse(ViewMethod session, CertDefinitionCached item, int request, bool hasRights)
    {
      if (!hasRights || session == null)
        return;

      EnumSmtp message = new EnumSmtp(651u);
      AppendInt(message, 0);
      AppendInt(message, 5);
      // When Entries is empty, the encoded int 0 goes in its place.
      if (item.Entries.Length > 0)
        message.AppendRawText(item.Entries, FlagsIntroducedNavigator.Encoding);
      else
        AppendInt(message, 0);
      AppendInt(message, item.GetDefinition().SpriteId);
      AppendInt(message, (int)item.Id);
      message.AppendRawText(ArgsEnumerator.Builder, FlagsIntroducedNavigator.Encoding);
      // The raw byte 2 is added after each ArgsEnumerator.Builder text, once here and again below.
      message.Body.Add(2);
      AppendInt(message, 0);
      AppendInt(message, 0);
      AppendInt(message, 0);
      AppendInt(message, 0);
      message.AppendRawText(ArgsEnumerator.Builder, FlagsIntroducedNavigator.Encoding);
      message.Body.Add(2);
      session.Send(message);
    }

    /// <summary>
    /// Uses the same encoding as Entry.AppendInt: 2 low bits in the first byte, 6 bits in each
    /// later byte, and the byte count and sign flag folded into the first byte. For example, 5
    /// becomes [81, 65].
    /// </summary>
    static void AppendInt(EnumSmtp message, int value)
    {
      byte[] buffer = new byte[6];
      int position = 0;
      int count = 1;
      int sign = value < 0 ? 4 : 0;
      int rest = Math.Abs(value);
      buffer[position++] = (byte)(64 + (rest & 3));
      rest >>= 2;
      while (rest != 0)
      {
        count++;
        buffer[position++] = (byte)(64 + (rest & 63));
        rest >>= 6;
      }
      buffer[0] = (byte)(buffer[0] | count << 3 | sign);
      byte[] encoded = new byte[count];
      Array.Copy(buffer, encoded, count);
      message.AppendBytes(encoded);
    }
  }
}
