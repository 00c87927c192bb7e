/*
 * Reads a user name from a request in the caller's room and adds that user's id to the caller's
 * IgnoredUserIds. It also writes the pair of ids to the database and replies with message 419
 * carrying a 1. The request is dropped if the caller has no room, the name matches no unit, the
 * target's rank is above 2, or the id is already in the set.
 */
using System;
using System.Collections.Generic;
using System.Text;
using MySql.Data.Types;
using MySql.Data.MySqlClient.Properties;
using System.Data;

namespace MySql.Data.MySqlClient
{
  public class Entry : IStorageBufferBuffered
  {
    public void Handle(ViewMethod session, NumberEventHost request)
    {
      RightHandle room = session.User.GetRoom();
      if (room == null)
        return;

      // The leading int is read only to move past it. The name follows as a two-byte length,
      // decoded by IconDocumentButton, and then that many bytes.
      request.ReadInt();
      Encoding encoding = FlagsIntroducedNavigator.Encoding;
      int length = IconDocumentButton.Decode(request.ReadBytes(2));
      string userName = encoding.GetString(request.ReadBytes(length)).Replace(System.Convert.ToChar(1), ' ');

      DataSafe unit = room.GetUnitByName(userName);
      if (unit == null)
        return;
      // Only targets with Rank 0, 1 or 2 get past this check.
      if (unit.GetSession().User.Rank > 2u)
        return;

      uint ignoredUserId = unit.GetSession().User.Id;
      // A repeated request returns here, before the database write and the reply, so each id is
      // stored and answered only once.
      if (session.User.IgnoredUserIds.Contains(ignoredUserId))
        return;
      session.User.IgnoredUserIds.Add(ignoredUserId);

      using (LinkEqual db = new LinkEqual(FlagsIntroducedNavigator.Database))
        db.Execute(string.Concat(new object[]
        {
          CryptoConsole.CounterName,
          session.User.Id,
          Closed.ChunkData,
          ignoredUserId,
          FileColumn.ReadState
        }));

      EnumSmtp response = new EnumSmtp(419u);
      AppendInt(response, 1);
      session.Send(response);
    }

    /// <summary>
    /// Encodes value in one to six bytes, each holding 64 plus its payload. The first byte carries
    /// the low two bits of the absolute value, the count of bytes at bit 3 and a sign flag of 4.
    /// Each later byte carries six more bits. For 5, the bytes are 65 and 65, then the first
    /// becomes 65|16 = 81, giving [81, 65]. 0 encodes as [72] and -1 as [77].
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
