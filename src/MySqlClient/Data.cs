/*
 * Each request handler implements IStorageBufferBuffered: it reads its arguments from the
 * NumberEventHost, checks rights or lookups, and answers by filling an EnumSmtp built with a
 * numeric header and passing it to session.Send. WireEncoding supplies the integer and string
 * encodings those replies share, so every field must be appended in the exact order the receiver
 * reads it. Data is a plain three-field holder, and InheritanceDownTask ends a Monitor lock when
 * disposed.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using MySql.Data.MySqlClient.Properties;
using MySql.Data.Types;

namespace MySql.Data.MySqlClient
{
  public class Data
  {
    public int Cms;
    public int System;
    public string Log;

    /// <summary>
    /// The parameter names do not match the fields: handle goes to Log, list to Cms and value to
    /// System.
    /// </summary>
    public Data(string handle, int list, int value)
    {
      Log = handle;
      this.Cms = list;
      this.System = value;
    }
  }
}

namespace MySql.Data.MySqlClient.Properties
{
    internal static class WireEncoding
    {
        /// <summary>
        /// Packs a signed int into one to six bytes, each offset by 64. The first byte carries the
        /// low two bits of the magnitude, the byte count shifted left by 3, and 4 for negatives.
        /// Later bytes carry six bits each. For 5: the first byte is 65, one more byte 65 follows,
        /// then the first becomes 65|16 = 81, giving [81, 65]. For -1 the result is [65|8|4] =
        /// [77], and for 0 it is [72].
        /// </summary>
        public static void AppendInt(EnumSmtp message, int value)
        {
            // Six bytes is enough because 2 + 5×6 = 32 bits covers any magnitude of an int.
            byte[] buffer = new byte[6];
            int position = 0;
            int length = 1;
            int sign = value < 0 ? 4 : 0;
            int rest = Math.Abs(value);
            buffer[position++] = (byte) (64 + (rest & 3));
            rest >>= 2;
            while (rest != 0)
            {
                length = length + 1;
                buffer[position++] = (byte) (64 + (rest & 63));
                rest >>= 6;
            }
            // The length is known only after the loop, so the header bits are ORed in last.
            buffer[0] = (byte) (buffer[0] | length << 3 | sign);
            byte[] bytes = new byte[length];
            Array.Copy(buffer, bytes, length);
            message.AppendBytes(bytes);
        }

        /// <summary>
        /// A string is its text followed by byte 2, which marks where it ends.
        /// </summary>
        public static void AppendString(EnumSmtp message, string value)
        {
            message.AppendRawText(value, FlagsIntroducedNavigator.Encoding);
            message.Body.Add(2);
        }
    }
}

namespace MySql.Data.MySqlClient.Properties
{
    public class Sizing : IStorageBufferBuffered
    {
        /// <summary>
        /// Header 950 followed by three ints, the user's id, name and lowercased gender, two fixed
        /// strings, ints 0 and 1, and two more fixed strings. The order is part of the format.
        /// </summary>
        public void Handle(ViewMethod session, NumberEventHost request)
        {
            EnumSmtp message = new EnumSmtp(950U);
            WireEncoding.AppendInt(message, 1);
            WireEncoding.AppendInt(message, 1);
            WireEncoding.AppendInt(message, 2);
            WireEncoding.AppendString(message, session.User.Id.ToString());
            WireEncoding.AppendString(message, session.User.UserName);
            WireEncoding.AppendString(message, session.User.Gender.ToLower());
            WireEncoding.AppendString(message, RedirectionAsync.ManagerAllocbuf);
            WireEncoding.AppendInt(message, 0);
            WireEncoding.AppendInt(message, 1);
            WireEncoding.AppendString(message, ArgsEnumerator.Builder);
            WireEncoding.AppendString(message, ArgsEnumerator.Builder);
            session.Send(message);
        }
    }
}

namespace MySql.Data.MySqlClient.Properties
{
    public class PropRadio : IStorageBufferBuffered
    {
        /// <summary>
        /// Sends whatever message NmlistviewType.SerializeList builds for this session.
        /// </summary>
        public void Handle(ViewMethod session, NumberEventHost request) => session.Send(NmlistviewType.SerializeList(session));
    }
}

namespace MySql.Data.MySqlClient.Properties
{
  public class FileCacheEntry : IStorageBufferBuffered
  {
    public void Handle(ViewMethod session, NumberEventHost request)
    {
      // Replies only when the session's user passes the HasRight check for EventThread.Read;
      // otherwise the request gets no answer.
      if (session.User.HasRight(MySql.Data.Types.EventThread.Read))
        session.Send(FlagsIntroducedNavigator.Game.Moderation.SerializeTicket((uint) request.ReadInt()));
    }
  }
}

namespace MySql.Data.MySqlClient
{
  public class ElementIdentity : IStorageBufferBuffered
  {
    public void Handle(
      MySql.Data.MySqlClient.Properties.ViewMethod session,
      MySql.Data.MySqlClient.Properties.NumberEventHost request)
    {
      // The id is read as an int and reinterpreted as uint for the topic lookup.
      uint id = (uint) request.ReadInt();
      MySql.Data.Types.ComponentsArgsEvent help = FlagsIntroducedNavigator.Game.Help;
      MySql.Data.Types.AccessItem item = null;
      // ContainsKey guards the indexer so a missing id returns quietly instead of throwing
      // KeyNotFoundException.
      if (help.Topics.ContainsKey(id))
        item = help.Topics[id];
      if (item == null)
        return;
      MySql.Data.MySqlClient.Properties.EnumSmtp message = new MySql.Data.MySqlClient.Properties.EnumSmtp(520U);
      MySql.Data.MySqlClient.Properties.WireEncoding.AppendInt(message, item.Id);
      MySql.Data.MySqlClient.Properties.WireEncoding.AppendString(message, item.Body);
      session.Send(message);
    }
  }
}

namespace MySql.Data.MySqlClient.Properties
{
    public class Wndclass : IStorageBufferBuffered
    {
        public void Handle(ViewMethod session, NumberEventHost request)
        {
        }
    }
}

namespace MySql.Data.MySqlClient
{
  public class FormatflagsEventCode : IStorageBufferBuffered
  {
    public void Handle(MySql.Data.MySqlClient.Properties.ViewMethod session, MySql.Data.MySqlClient.Properties.NumberEventHost request)
    {
      uint id = (uint) request.ReadInt();
      // GetItem returns null for an id that no page offers; then nothing is sent.
      MySql.Data.Types.RuntimeClockCipher item = FlagsIntroducedNavigator.Game.Catalogue.GetItem(id);
      if (item == null)
        return;
      MySql.Data.MySqlClient.Properties.EnumSmtp message = new MySql.Data.MySqlClient.Properties.EnumSmtp(622U);
      // The reply has header 622, the item id cast back to int, and a boolean taken from the
      // item's definition.
      MySql.Data.MySqlClient.Properties.WireEncoding.AppendInt(message, (int) item.Id);
      message.AppendBoolean(item.GetDefinition().CanGift);
      session.Send(message);
    }
  }
}

namespace MySql.Data.MySqlClient.Properties
{
  public class Attribute : IStorageBufferBuffered
  {
    public void Handle(ViewMethod session, NumberEventHost request)
    {
      Encoding encoding = FlagsIntroducedNavigator.Encoding;
      int length = IconDocumentButton.Decode(request.ReadBytes(2));
      // The length prefix is two bytes. Character 1 is turned into a space before FilterText filters
      // the text.
      string motto = FlagsIntroducedNavigator.FilterText(encoding.GetString(request.ReadBytes(length)).Replace(System.Convert.ToChar(1), ' '), false, false);
      // A motto is dropped silently when it is over 50 characters or when Filter would change
      // it.
      if (motto.Length > 50 || motto != ActiveNamesItem.Filter(motto))
        return;
      // An unchanged motto stops here, so no database write, quest progress, reply or achievement
      // happens.
      if (motto == session.User.Motto)
        return;
      session.User.Motto = motto;
      using (LinkEqual query = new LinkEqual(FlagsIntroducedNavigator.Database))
      {
        // The motto goes into the query as a parameter, not as part of the concatenated command
        // text. Only the user id is joined into the SQL string.
        query.Command.Parameters.Add(new MySqlParameter(UnloadedRequestNative.TypeNet, motto));
        query.Execute(string.Concat(MySql.Data.Types.View.Supported, session.User.Id, MySql.Data.Types.DataParameter.Link));
      }

      // Quest progress is added only when the user's current quest is 17.
      if (session.User.QuestId == 17U)
        FlagsIntroducedNavigator.Game.Quests.AddProgress(17U, session);
      EnumSmtp message = new EnumSmtp(484U);
      // The user's own reply puts -1 in the slot where the room broadcast puts the unit id.
      WireEncoding.AppendInt(message, -1);
      WireEncoding.AppendString(message, session.User.Motto);
      session.Send(message);

      // The room broadcast happens only when RoomId is at least 1, and only if both the room and the
      // user's place in it are found.
      if (session.User.RoomId >= 1U)
      {
        MySql.Data.Types.RightHandle room = session.User.GetRoom();
        // These returns exit the whole method, so a missing room or unit also skips the
        // achievement unlock below. Users outside a room (RoomId 0) still reach it.
        if (room == null)
          return;
        DataSafe unit = room.GetUnitByUserId(session.User.Id);
        if (unit == null)
          return;
        EnumSmtp roomMessage = new EnumSmtp(266U);
        WireEncoding.AppendInt(roomMessage, unit.Id);
        WireEncoding.AppendString(roomMessage, session.User.Look);
        WireEncoding.AppendString(roomMessage, session.User.Gender.ToLower());
        WireEncoding.AppendString(roomMessage, session.User.Motto);
        WireEncoding.AppendInt(roomMessage, session.User.AchievementScore);
        WireEncoding.AppendString(roomMessage, ArgsEnumerator.Builder);
        room.SendToAll(roomMessage, null);
      }

      // Every motto change that reaches this line calls Unlock for achievement 5 with 1.
      FlagsIntroducedNavigator.Game.Achievements.Unlock(session, 5U, 1);
    }
  }
}

namespace MySql.Data.MySqlClient.Properties
{
  /// <summary>
  /// The constructor only stores the object and does not enter its monitor. The caller must call
  /// Monitor.Enter on it first, then let a using block run Dispose.
  /// </summary>
  public struct InheritanceDownTask : IDisposable
  {
    public readonly object SyncRoot;

    public InheritanceDownTask(object syncRoot)
    {
      this.SyncRoot = syncRoot;
    }

    /// <summary>
    /// This releases a lock the caller must already have taken on SyncRoot; disposing it without
    /// holding that lock throws SynchronizationLockException.
    /// </summary>
    public void Dispose()
    {
      Monitor.Exit(this.SyncRoot);
    }
  }
}
