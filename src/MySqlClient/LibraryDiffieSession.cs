using System;
using System.Collections.Generic;
using System.Collections;
using System.Threading;

namespace MySql.Data.MySqlClient
{
    public class Assembly : MySql.Data.Types.IStorageBufferBuffered
    {
        public Assembly()
        {
        }

        /// <summary>
        /// The ticket login: a known ticket that no ban matches makes the session's user; only then
        /// is the login recorded.
        /// </summary>
        public void Handle(MySql.Data.MySqlClient.Properties.ViewMethod session, MySql.Data.MySqlClient.Properties.NumberEventHost request)
        {
            if (session.User != null)
                return;
            int length = IconDocumentButton.Decode(request.ReadBytes(2));
            string ticket = FlagsIntroducedNavigator.Encoding.GetString(request.ReadBytes(length));
            MySql.Data.Types.Sink data = new MySql.Data.Types.Sink(ticket, session.Connection.Address, true);
            if (!data.Found)
                return;
            session.User = new MySql.Data.Types.TraceFromDrop(data, session);
            try
            {
                FlagsIntroducedNavigator.Game.Bans.Check(session);
            }
            catch (MySql.Data.Types.EnumeratorCompositing ban)
            {
                session.User = null;
                session.SendAlert(ban.Message, 0);
                return;
            }
            data.Login(session.Connection.Address);
            FlagsIntroducedNavigator.Game.Sessions.Login(session);
            session.User.Messenger.NotifyFriends(true);
        }
    }
}

namespace MySql.Data.Types
{
    public class SingleConverterBypass
    {
        public MySql.Data.MySqlClient.Properties.ViewMethod Session;
        public int CurrentEffectId;
        public List<MySql.Data.MySqlClient.Properties.FromGetEvent> Effects;
        public uint UserId;

        /// <summary>
        /// Switches the active effect and tells the room. It does nothing when the effect is not
        /// usable (unless force is set), when the room or user cannot be resolved, or when the
        /// user's orientation is not the permitted one and the id is outside -1, 37, 30 and 28.
        /// </summary>
        public void Enable(int effectId, bool force)
        {
            RightHandle room;
            MySql.Data.MySqlClient.Properties.DataSafe unit;
            if ((!IsAvailable(effectId, true) && !force) || (room = Session.User.GetRoom()) == null || (unit = room.GetUnitByUserId(Session.User.Id)) == null)
            {
                return;
            }

            // Only a user whose Orientation is Serialization may pick arbitrary ids. Other users
            // are limited to this short fixed list.
            if (unit.Orientation != MySql.Data.MySqlClient.SponsorHuffmanGlyph.Serialization && effectId != -1 && effectId != 37 && effectId != 30 && effectId != 28)
            {
                return;
            }

            // CurrentEffectId is set only after every check passes, so a rejected request leaves the
            // current effect unchanged.
            CurrentEffectId = effectId;
            // The message holds two encoded ints: the unit's Id, then the effect id.
            MySql.Data.MySqlClient.Properties.EnumSmtp message = new MySql.Data.MySqlClient.Properties.EnumSmtp(485u);

            int value = unit.Id;
            // Each int is written in a variable-length form: the first byte carries the low 2
            // bits, the byte count and the sign, and each later byte carries 6 more bits. Every
            // byte stays at 64 or above.
            byte[] buffer = new byte[6];
            int length = 1;
            // The sign is kept apart from the magnitude. Math.Abs throws OverflowException for
            // int.MinValue, so that value cannot be sent.
            int sign = value < 0 ? 4 : 0;
            int remaining = Math.Abs(value);
            buffer[0] = (byte)(64 + (remaining & 3));
            // Six bytes are enough for any int: 2 bits in the first byte plus five 6-bit bytes
            // gives 32 bits.
            for (remaining >>= 2; remaining != 0; remaining >>= 6)
            {
                buffer[length++] = (byte)(64 + (remaining & 63));
            }

            // The count goes in bits 3 to 5 and the sign in bit 2. For example, 5 gives [81, 65]:
            // 64+1 with 2<<3 or'd in, then 64+1. Zero gives [72], and -1 gives [77].
            buffer[0] |= (byte)(length << 3 | sign);
            // Only the bytes actually used are appended, not the whole six-byte scratch buffer.
            byte[] encoded = new byte[length];
            Array.Copy(buffer, encoded, length);
            message.AppendBytes(encoded);

            // The same encoding is repeated for the requested effect id, written after the user's
            // value.
            value = effectId;
            buffer = new byte[6];
            length = 1;
            sign = value < 0 ? 4 : 0;
            remaining = Math.Abs(value);
            buffer[0] = (byte)(64 + (remaining & 3));
            for (remaining >>= 2; remaining != 0; remaining >>= 6)
            {
                buffer[length++] = (byte)(64 + (remaining & 63));
            }

            buffer[0] |= (byte)(length << 3 | sign);
            encoded = new byte[length];
            Array.Copy(buffer, encoded, length);
            message.AppendBytes(encoded);

            room.SendToAll(message, null);
        }

        /// <summary>
        /// Reports whether effect id effectId is available. Ids -1, 28 and 29 always count as
        /// available, and they return before any lock is attempted.
        /// </summary>
        public bool IsAvailable(int effectId, bool activatedOnly)
        {
            if (effectId == -1 || effectId == 28 || effectId == 29)
            {
                return true;
            }

            object syncRoot = Effects;
            MySql.Data.MySqlClient.Properties.InheritanceDownTask timedLock = new MySql.Data.MySqlClient.Properties.InheritanceDownTask(syncRoot);
            // The timeout is zero, so if another thread holds the list, AnchorCryptoFind is thrown
            // at once rather than waiting.
            if (!Monitor.TryEnter(syncRoot, TimeSpan.FromSeconds(0.0)))
            {
                throw new MySql.Data.Types.AnchorCryptoFind();
            }

            try
            {
                foreach (MySql.Data.MySqlClient.Properties.FromGetEvent effect in Effects)
                {
                    // When activatedOnly is true, only entries with IsActivated set are considered.
                    if (!activatedOnly || effect.IsActivated)
                    {
                        // An entry matches only when IsExpired() is false and its EffectId equals the id.
                        if (!effect.IsExpired() && effect.EffectId == effectId)
                        {
                            return true;
                        }
                    }
                }

                return false;
            }
            finally
            {
                timedLock.Dispose();
            }
        }

        /// <summary>
        /// Returns the first entry whose EffectId equals effectId, or null if there is none. The
        /// activatedOnly filter works as in IsAvailable, but IsExpired() is not checked here.
        /// </summary>
        public MySql.Data.MySqlClient.Properties.FromGetEvent GetEffect(int effectId, bool activatedOnly)
        {
            object syncRoot = Effects;
            MySql.Data.MySqlClient.Properties.InheritanceDownTask timedLock = new MySql.Data.MySqlClient.Properties.InheritanceDownTask(syncRoot);
            if (!Monitor.TryEnter(syncRoot, TimeSpan.FromSeconds(0.0)))
            {
                throw new MySql.Data.Types.AnchorCryptoFind();
            }

            try
            {
                foreach (MySql.Data.MySqlClient.Properties.FromGetEvent effect in Effects)
                {
                    if (!activatedOnly || effect.IsActivated)
                    {
                        if (effect.EffectId == effectId)
                        {
                            return effect;
                        }
                    }
                }

                return null;
            }
            finally
            {
                timedLock.Dispose();
            }
        }

        /// <summary>
        /// Builds message 460: the entry count, then for each entry its EffectId, its Duration, a
        /// flag that is the inverse of IsActivated, and the GetSecondsLeft() value.
        /// </summary>
        public MySql.Data.MySqlClient.Properties.EnumSmtp Serialize()
        {
            MySql.Data.MySqlClient.Properties.EnumSmtp result = new MySql.Data.MySqlClient.Properties.EnumSmtp(460u);

            // The count is read before the lock is taken. If the list changes before the loop
            // runs, the count may differ from the number of entries written.
            int value = Effects.Count;
            byte[] buffer = new byte[6];
            int length = 1;
            int sign = value < 0 ? 4 : 0;
            int remaining = Math.Abs(value);
            buffer[0] = (byte)(64 + (remaining & 3));
            for (remaining >>= 2; remaining != 0; remaining >>= 6)
            {
                buffer[length++] = (byte)(64 + (remaining & 63));
            }

            buffer[0] |= (byte)(length << 3 | sign);
            byte[] encoded = new byte[length];
            Array.Copy(buffer, encoded, length);
            result.AppendBytes(encoded);

            object syncRoot = Effects;
            MySql.Data.MySqlClient.Properties.InheritanceDownTask timedLock = new MySql.Data.MySqlClient.Properties.InheritanceDownTask(syncRoot);
            // Same zero-wait rule as IsAvailable: a contended list throws instead of blocking.
            if (!Monitor.TryEnter(syncRoot, TimeSpan.FromSeconds(0.0)))
            {
                throw new MySql.Data.Types.AnchorCryptoFind();
            }

            try
            {
                foreach (MySql.Data.MySqlClient.Properties.FromGetEvent effect in Effects)
                {
                    value = effect.EffectId;
                    buffer = new byte[6];
                    length = 1;
                    sign = value < 0 ? 4 : 0;
                    remaining = Math.Abs(value);
                    buffer[0] = (byte)(64 + (remaining & 3));
                    for (remaining >>= 2; remaining != 0; remaining >>= 6)
                    {
                        buffer[length++] = (byte)(64 + (remaining & 63));
                    }

                    buffer[0] |= (byte)(length << 3 | sign);
                    encoded = new byte[length];
                    Array.Copy(buffer, encoded, length);
                    result.AppendBytes(encoded);

                    value = effect.Duration;
                    buffer = new byte[6];
                    length = 1;
                    sign = value < 0 ? 4 : 0;
                    remaining = Math.Abs(value);
                    buffer[0] = (byte)(64 + (remaining & 3));
                    for (remaining >>= 2; remaining != 0; remaining >>= 6)
                    {
                        buffer[length++] = (byte)(64 + (remaining & 63));
                    }

                    buffer[0] |= (byte)(length << 3 | sign);
                    encoded = new byte[length];
                    Array.Copy(buffer, encoded, length);
                    result.AppendBytes(encoded);

                    result.AppendBoolean(!effect.IsActivated);

                    value = effect.GetSecondsLeft();
                    buffer = new byte[6];
                    length = 1;
                    sign = value < 0 ? 4 : 0;
                    remaining = Math.Abs(value);
                    buffer[0] = (byte)(64 + (remaining & 3));
                    for (remaining >>= 2; remaining != 0; remaining >>= 6)
                    {
                        buffer[length++] = (byte)(64 + (remaining & 63));
                    }

                    buffer[0] |= (byte)(length << 3 | sign);
                    encoded = new byte[length];
                    Array.Copy(buffer, encoded, length);
                    result.AppendBytes(encoded);
                }

                return result;
            }
            finally
            {
                timedLock.Dispose();
            }
        }
    }

    public class GenericView
    {
        public bool Accepted;
        public List<MySql.Data.MySqlClient.EffectsQuoter> Items;
        public uint UserId;
        public uint RoomId;

        public GenericView(uint userId, uint roomId)
        {
            UserId = userId;
            RoomId = roomId;
            Accepted = false;
            Items = new List<MySql.Data.MySqlClient.EffectsQuoter>();
        }

        /// <summary>
        /// Resolves the user whose id is UserId inside the room whose id is RoomId. Returns null
        /// when that room is not found.
        /// </summary>
        public MySql.Data.MySqlClient.Properties.DataSafe GetUnit()
        {
            RightHandle room = MySql.Data.MySqlClient.FlagsIntroducedNavigator.Game.Rooms.GetRoom(RoomId);
            if (room != null)
            {
                return room.GetUnitByUserId(UserId);
            }

            return null;
        }
    }
}

namespace MySql.Data.MySqlClient
{
    public partial class LibraryDiffieSession
    {
        public MySql.Data.MySqlClient.Properties.ViewMethod Session;
        public Hashtable Pets;
        public Hashtable Authenticating;
        public List<MySql.Data.MySqlClient.EffectsQuoter> Items;
        public List<uint> Server;
        public uint UserId;

        /// <summary>
        /// Empties the inventory. A database statement keyed by UserId runs first, then
        /// all four in-memory collections are emptied, and finally message 101 is sent through the
        /// entry for UserId.
        /// </summary>
        public void Clear()
        {
            using (MySql.Data.MySqlClient.Properties.LinkEqual db = new MySql.Data.MySqlClient.Properties.LinkEqual(FlagsIntroducedNavigator.Database))
            {
                db.Execute(MySql.Data.Types.EntryInfo.BrushSection + UserId + MySql.Data.MySqlClient.Properties.StackReaderFinder.Neg);
            }
            Authenticating.Clear();
            Server.Clear();
            Items.Clear();
            Pets.Clear();
            // Message 101 carries no payload.
            FlagsIntroducedNavigator.Game.Sessions.GetByUserId(UserId).Send(new MySql.Data.MySqlClient.Properties.EnumSmtp(ChangedMessage));
        }

        /// <summary>
        /// Linear search of Items by Id under a zero-wait lock. Returns null when nothing matches.
        /// </summary>
        public MySql.Data.MySqlClient.EffectsQuoter GetItem(uint id)
        {
            object syncRoot = Items;
            MySql.Data.MySqlClient.Properties.InheritanceDownTask timedLock = new MySql.Data.MySqlClient.Properties.InheritanceDownTask(syncRoot);
            if (!Monitor.TryEnter(syncRoot, TimeSpan.FromSeconds(0.0)))
            {
                throw new MySql.Data.Types.AnchorCryptoFind();
            }

            try
            {
                foreach (MySql.Data.MySqlClient.EffectsQuoter item in Items)
                {
                    if (item.Id == id)
                    {
                        return item;
                    }
                }
                return null;
            }
            finally
            {
                timedLock.Dispose();
            }
        }

        /// <summary>
        /// Builds message 140. After the two header strings, each separated by the byte 2,
        /// Items.Count is written before the items and again after them.
        /// </summary>
        public MySql.Data.MySqlClient.Properties.EnumSmtp SerializeItems()
        {
            MySql.Data.MySqlClient.Properties.EnumSmtp result = new MySql.Data.MySqlClient.Properties.EnumSmtp(140u);
            result.AppendRawText(MySql.Data.MySqlClient.Properties.WindowObject.Forceshowhidden, FlagsIntroducedNavigator.Encoding);
            byte separator = 2;
            result.Body.Add(separator);
            result.AppendRawText(AccessInfo.ButtonCallback, FlagsIntroducedNavigator.Encoding);

            int value = Items.Count;
            byte[] buffer = new byte[6];
            int length = 1;
            int sign = value < 0 ? 4 : 0;
            int remaining = Math.Abs(value);
            buffer[0] = (byte)(64 + (remaining & 3));
            for (remaining >>= 2; remaining != 0; remaining >>= 6)
            {
                buffer[length++] = (byte)(64 + (remaining & 63));
            }

            buffer[0] |= (byte)(length << 3 | sign);
            byte[] encoded = new byte[length];
            Array.Copy(buffer, encoded, length);
            result.AppendBytes(encoded);

            // Every item writes itself into result while the list is locked, so the list cannot
            // change in the middle of writing.
            object syncRoot = Items;
            MySql.Data.MySqlClient.Properties.InheritanceDownTask timedLock = new MySql.Data.MySqlClient.Properties.InheritanceDownTask(syncRoot);
            if (!Monitor.TryEnter(syncRoot, TimeSpan.FromSeconds(0.0)))
            {
                throw new MySql.Data.Types.AnchorCryptoFind();
            }

            try
            {
                foreach (MySql.Data.MySqlClient.EffectsQuoter item in Items)
                {
                    item.Serialize(result, true);
                }
            }
            finally
            {
                timedLock.Dispose();
            }

            // The trailing count is read after the lock is released.
            value = Items.Count;
            buffer = new byte[6];
            length = 1;
            sign = value < 0 ? 4 : 0;
            remaining = Math.Abs(value);
            buffer[0] = (byte)(64 + (remaining & 3));
            for (remaining >>= 2; remaining != 0; remaining >>= 6)
            {
                buffer[length++] = (byte)(64 + (remaining & 63));
            }

            buffer[0] |= (byte)(length << 3 | sign);
            encoded = new byte[length];
            Array.Copy(buffer, encoded, length);
            result.AppendBytes(encoded);
            return result;
        }

        /// <summary>
        /// Builds message 600: the Pets count, then each value writes itself. The Hashtable is
        /// enumerated without a lock, so the order of items is not fixed.
        /// </summary>
        public MySql.Data.MySqlClient.Properties.EnumSmtp SerializePets()
        {
            MySql.Data.MySqlClient.Properties.EnumSmtp result = new MySql.Data.MySqlClient.Properties.EnumSmtp(600u);

            int value = Pets.Count;
            byte[] buffer = new byte[6];
            int length = 1;
            int sign = value < 0 ? 4 : 0;
            int remaining = Math.Abs(value);
            buffer[0] = (byte)(64 + (remaining & 3));
            for (remaining >>= 2; remaining != 0; remaining >>= 6)
            {
                buffer[length++] = (byte)(64 + (remaining & 63));
            }

            buffer[0] |= (byte)(length << 3 | sign);
            byte[] encoded = new byte[length];
            Array.Copy(buffer, encoded, length);
            result.AppendBytes(encoded);

            foreach (DocinfoStackArray pet in Pets.Values)
            {
                pet.SerializeForInventory(result);
            }
            return result;
        }

        /// <summary>
        /// Applies each entry through AddItem with the final argument set to false.
        /// </summary>
        public void AddRoomItems(List<CertDefinitionCached> items)
        {
            foreach (CertDefinitionCached item in items)
            {
                AddItem(item.Id, item.DefinitionId, item.ExtraData, false);
            }
        }

        public void Load()
        {
            using (MySql.Data.MySqlClient.Properties.LinkEqual db = new MySql.Data.MySqlClient.Properties.LinkEqual(FlagsIntroducedNavigator.Database))
            {
                LoadItems(db, false);
            }
        }
    }
}

namespace MySql.Data.MySqlClient.Properties
{
    public class BoxWeak
    {
        public int Slot;
        public string Code;

        public BoxWeak(string code, int slot)
        {
            Code = code;
            Slot = slot;
        }
    }

    public struct SettingsStream
    {
        public int X;
        public int Y;
        public Net[] Neighbors;
        public Net Goal;
        public Net Center;

        /// <summary>
        /// Builds the cell at (x, y) and its eight neighbours. Even slots 0, 2, 4 and 6 hold
        /// the orthogonal cells. Odd slots 1, 3, 5 and 7 hold the diagonal cells, and are filled
        /// only when diagonals is true.
        /// </summary>
        public SettingsStream(int x, int y, Net goal, MySql.Data.Types.EmptyPermissionData map, bool isRunning, bool diagonals)
        {
            X = x;
            Y = y;
            Goal = goal;
            // Every cell copies X and Y from goal and takes its height from
            // map.GetHeight at its own coordinates.
            Center = new Net(x, y, goal.X, goal.Y, map.GetHeight(x, y), isRunning);
            Neighbors = new Net[8];
            // When diagonals is false, the diagonal slots keep their default, so callers reading Neighbors
            // must allow for that.
            if (diagonals)
            {
                Neighbors[1] = new Net(x - 1, y - 1, goal.X, goal.Y, map.GetHeight(x - 1, y - 1), isRunning);
                Neighbors[3] = new Net(x - 1, y + 1, goal.X, goal.Y, map.GetHeight(x - 1, y + 1), isRunning);
                Neighbors[5] = new Net(x + 1, y + 1, goal.X, goal.Y, map.GetHeight(x + 1, y + 1), isRunning);
                Neighbors[7] = new Net(x + 1, y - 1, goal.X, goal.Y, map.GetHeight(x + 1, y - 1), isRunning);
            }
            Neighbors[0] = new Net(x, y - 1, goal.X, goal.Y, map.GetHeight(x, y - 1), isRunning);
            Neighbors[2] = new Net(x - 1, y, goal.X, goal.Y, map.GetHeight(x - 1, y), isRunning);
            Neighbors[4] = new Net(x, y + 1, goal.X, goal.Y, map.GetHeight(x, y + 1), isRunning);
            Neighbors[6] = new Net(x + 1, y, goal.X, goal.Y, map.GetHeight(x + 1, y), isRunning);
        }
    }

    public class TaskPrompting
    {
        public int Key;
        public int List;
        public int Tpm;
        public uint Nitial;

        public TaskPrompting(uint demands, int list, int value, int stms)
        {
            Nitial = demands;
            Key = list;
            List = value;
            Tpm = stms;
        }
    }
}

namespace MySql.Data.MySqlClient
{
    public class AttributeCapResource
    {
        public string Name;
        public uint Id;

        public AttributeCapResource(uint id, string text)
        {
            Id = id;
            Name = text;
        }
    }
}
