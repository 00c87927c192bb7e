/*
 * Answers with a fixed 506 reply and never reads the request. The reply gives the level count 5,
 * then each level from 5 down to 1 with its requirement value and the recycler rewards the
 * catalogue lists for that level. Each reward is written as its definition type name in lower
 * case, the byte 2, and its amount. All integers are packed by EncodeInt.
 */
using System;
using System.Collections.Generic;
using MySql.Data.Types;

namespace MySql.Data.MySqlClient
{
  public class RefChangedHelper : IStorageBufferBuffered
  {
    public void Handle(MySql.Data.MySqlClient.Properties.ViewMethod session, MySql.Data.MySqlClient.Properties.NumberEventHost request)
    {
      MySql.Data.MySqlClient.Properties.EnumSmtp message = new MySql.Data.MySqlClient.Properties.EnumSmtp(506u);
      message.AppendBytes(EncodeInt(5));

      // The level goes 5, 4, 3, 2, 1. After 1 it becomes 0, which fails the test, so there are
      // exactly the five levels announced by the count written before the loop.
      for (uint level = 5u; level >= 1u; level--)
      {
        message.AppendBytes(EncodeInt((int)level));

        int requirement;
        // The requirement for each level is 0 for level 1, 4 for level 2, 40 for level 3, 200 for
        // level 4 and 2000 for level 5.
        if (level <= 1u)
        {
          requirement = 0;
        }
        else if (level == 2u)
        {
          requirement = 4;
        }
        else if (level == 3u)
        {
          requirement = 40;
        }
        else if (level == 4u)
        {
          requirement = 200;
        }
        else
        {
          requirement = 2000;
        }

        message.AppendBytes(EncodeInt(requirement));

        List<CollectionName> items = FlagsIntroducedNavigator.Game.Catalogue.GetRecyclerRewards(level);
        // The reward count comes before the rewards, so a reader knows how many name, 2, amount
        // groups follow for this level.
        message.AppendBytes(EncodeInt(items.Count));

        foreach (CollectionName item in items)
        {
          string name = FlagsIntroducedNavigator.Game.Definitions.GetDefinition(item.DefinitionId).Type.ToString().ToLower();
          // Each item is written as its lowercased name, the byte 2, then its Amount value.
          message.AppendRawText(name, FlagsIntroducedNavigator.Encoding);
          message.Body.Add(2);
          message.AppendBytes(EncodeInt((int)item.Amount));
        }
      }

      session.Send(message);
    }

    /// <summary>
    /// Uses the same packing as AxlDescriptorMarshaler.EncodeInt. For example, 2000 gives 64 for
    /// its low bits, then 116 and 71 for the remaining 500 split into 6-bit pieces. The count of 3
    /// then makes the first byte 88, so the result is [88, 116, 71].
    /// </summary>
    private static byte[] EncodeInt(int value)
    {
      byte[] buffer = new byte[6];
      int length = 1;
      int remaining = Math.Abs(value);
      buffer[0] = (byte)(64 + (remaining & 3));
      remaining >>= 2;
      while (remaining != 0)
      {
        buffer[length++] = (byte)(64 + (remaining & 63));
        remaining >>= 6;
      }

      buffer[0] = (byte)(buffer[0] | length << 3 | (value < 0 ? 4 : 0));
      byte[] result = new byte[length];
      Array.Copy(buffer, result, length);
      return result;
    }
  }
}
