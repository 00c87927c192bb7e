namespace MySql.Data.MySqlClient
{
  using MySql.Data.MySqlClient.Properties;
  using MySql.Data.Types;
  using System;
  using System.Data;
  
  public class ChainString : IStorageBufferBuffered
  {
    public void Handle(ViewMethod session, NumberEventHost request)
    {
      EnumSmtp message = new EnumSmtp(267U);
      // The rights flag is written first, so a caller without the right still gets a reply
      // carrying only false.
      message.AppendBoolean(session.User.Subscriptions.Connection(ItemPropertySorted.PublisherNormal));
      if (!session.User.Subscriptions.Connection(ItemPropertySorted.PublisherNormal))
      {
        session.Send(message);
        return;
      }
      using (LinkEqual db = new LinkEqual(FlagsIntroducedNavigator.Database))
      {
        db.Command.Parameters.Add(new MySqlParameter(SetDes.Typeflag, session.User.Id));
        DataTable table = db.GetTable(NewsHelper.DataArg);
        // A null result still sends a zero count, so the reader always finds a count after the
        // flag.
        if (table != null)
        {
          message.AppendBytes(ChainString.EncodeInt(table.Rows.Count));
          foreach (DataRow row in table.Rows)
          {
            // The column must be boxed as uint, or the unboxing cast throws. Each row is the
            // number followed by two strings, each ending in byte 2.
            message.AppendBytes(ChainString.EncodeInt((int) (uint) row[WrongErrorFlag.FormatEdit]));
            message.AppendRawText((string) row[ResultSoap.Count], FlagsIntroducedNavigator.Encoding);
            message.Body.Add(2);
            message.AppendRawText((string) row[EventDescriptorPipe.AccessReserved], FlagsIntroducedNavigator.Encoding);
            message.Body.Add(2);
          }
        }
        else
        {
          message.AppendBytes(ChainString.EncodeInt(0));
        }
      }
      session.Send(message);
    }
    
    /// <summary>
    /// Encodes the same way as DataArea.EncodeInt: 0 gives {72} and 100 gives {80, 89}. Math.Abs
    /// throws on int.MinValue.
    /// </summary>
    private static byte[] EncodeInt(int number)
    {
      byte[] buffer = new byte[6];
      int position = 0;
      int length = 1;
      int negative = number < 0 ? 4 : 0;
      int rest = Math.Abs(number);
      buffer[position++] = (byte) (64 + (rest & 3));
      for (rest >>= 2; rest != 0; rest >>= 6)
      {
        ++length;
        buffer[position++] = (byte) (64 + (rest & 63));
      }
      buffer[0] = (byte) (buffer[0] | length << 3 | negative);
      byte[] result = new byte[length];
      Array.Copy(buffer, result, length);
      return result;
    }
  }
}
