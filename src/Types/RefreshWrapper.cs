/*
 * Represents one friend of a user and writes it into an outgoing EnumSmtp message. Serialize first
 * packs UserId into a compact variable-length byte form, then appends the name. After that it
 * writes the other strings and status flags in one of two orders chosen by asUpdate. The online
 * and in-room flags come from IsOnline and IsInRoom, which each look up the friend's session in
 * FlagsIntroducedNavigator.Game.Sessions at write time. The output therefore reflects current
 * session state rather than anything stored in the entry.
 */
namespace MySql.Data.Types
{
    using MySql.Data.MySqlClient;
    using MySql.Data.MySqlClient.Properties;
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Security.Cryptography;
    using System.Security.Cryptography.X509Certificates;

    /// <summary>
    /// One friend entry written into a client message; HasChanged always starts false.
    /// </summary>
    public class RefreshWrapper
    {
        public bool HasChanged;
        public string Name;
        /// <summary>
        /// Neutral holds the constructor's class argument and Accelerations its gradient argument;
        /// Serialize writes both as raw text.
        /// </summary>
        public string Neutral;
        public string Motto;
        public string Accelerations;
        public uint UserId;

        public RefreshWrapper(uint userId, string name, string @class, string motto, string gradient)
        {
            this.UserId = userId;
            this.Name = name;
            this.Neutral = @class;
            this.Motto = motto;
            this.Accelerations = gradient;
            this.HasChanged = false;
        }

        /// <summary>
        /// Writes UserId as a variable-length number, then the friend's strings and flags; asUpdate
        /// picks which of two field orders is used.
        /// </summary>
        public void Serialize(EnumSmtp message, bool asUpdate)
        {
            // UserId values above int.MaxValue wrap to negative and are encoded with the sign bit
            // set.
            int value = (int) this.UserId;
            // Six bytes cover the largest case: the first byte carries 2 value bits and each later
            // byte 6, and 2 + 5 × 6 = 32 bits holds any int magnitude.
            byte[] data = new byte[6];
            int position = 0;
            int length = 1;
            // Bit 0x04 of the first byte marks a negative value, and its bits 0x03 hold the lowest
            // two bits of the magnitude.
            int negative = (value < 0) ? 4 : 0;
            // Math.Abs throws OverflowException for int.MinValue, which is what UserId 2147483648
            // becomes after the cast.
            int remaining = global::System.Math.Abs(value);
            data[position++] = (byte) (0x40 + (remaining & 3));
            int shift = 2;
            int next;
            // Each pass shifts off the bits already written (2 the first time, 6 after that) and
            // stops once nothing is left. For UserId 5, the first byte is 0x40 + 1. Then 5 >> 2 =
            // 1 gives a second byte of 0x41, and 1 >> 6 = 0 ends the loop with length 2.
            while ((next = remaining >> shift) != 0)
            {
                length++;
                data[position++] = (byte) (0x40 + (next & 0x3f));
                remaining = next;
                shift = 6;
            }
            // The byte count goes into bits 3 to 5. For UserId 5 the first byte becomes 0x41 |
            // 0x10 = 0x51, so the encoded form is 0x51 0x41.
            data[0] = (byte) (data[0] | (length << 3) | negative);
            // Only the used bytes are copied, so the message receives exactly length bytes.
            byte[] encoded = new byte[length];
            for (int i = 0; i < length; i++)
            {
                encoded[i] = data[i];
            }
            message.AppendBytes(encoded);
            message.AppendRawText(this.Name, FlagsIntroducedNavigator.Encoding);
            // Each string is followed by Body.Add(2), which appears after every AppendRawText call.
            message.Body.Add(2);

            // The update form writes Motto right after the name and places Neutral later. The
            // other form starts with a true flag and writes Neutral before Motto, so a reader must
            // expect the matching order.
            if (asUpdate)
            {
                message.AppendRawText(this.Motto, FlagsIntroducedNavigator.Encoding);
                message.Body.Add(2);
                // Online is read once, so both flags come from the same lookup. The && skips
                // IsInRoom when the friend is not online, which makes the in-room flag false for
                // offline or hidden friends.
                bool online = this.IsOnline();
                message.AppendBoolean(online);
                message.AppendBoolean(online && this.IsInRoom());
                message.AppendRawText(ArgsEnumerator.Builder, FlagsIntroducedNavigator.Encoding);
                message.Body.Add(2);
                message.AppendBoolean(false);
                message.AppendRawText(this.Neutral, FlagsIntroducedNavigator.Encoding);
                message.Body.Add(2);
                message.AppendRawText(this.Accelerations, FlagsIntroducedNavigator.Encoding);
                message.Body.Add(2);
                message.AppendRawText(ArgsEnumerator.Builder, FlagsIntroducedNavigator.Encoding);
                message.Body.Add(2);
            }
            else
            {
                message.AppendBoolean(true);
                bool flag = this.IsOnline();
                message.AppendBoolean(flag);
                message.AppendBoolean(flag && this.IsInRoom());
                message.AppendRawText(this.Neutral, FlagsIntroducedNavigator.Encoding);
                message.Body.Add(2);
                message.AppendBoolean(false);
                message.AppendRawText(this.Motto, FlagsIntroducedNavigator.Encoding);
                message.Body.Add(2);
                message.AppendRawText(this.Accelerations, FlagsIntroducedNavigator.Encoding);
                message.Body.Add(2);
                message.AppendRawText(ArgsEnumerator.Builder, FlagsIntroducedNavigator.Encoding);
                message.Body.Add(2);
                message.AppendRawText(ArgsEnumerator.Builder, FlagsIntroducedNavigator.Encoding);
                message.Body.Add(2);
            }
        }

        /// <summary>
        /// A friend with a live session still reports offline when the messenger's HideOnline is
        /// set.
        /// </summary>
        public bool IsOnline()
        {
            ViewMethod session = FlagsIntroducedNavigator.Game.Sessions.GetByUserId(this.UserId);
            // Returns false when the session, its User, or the Messenger is missing.
            if ((session == null) || ((session.User == null) || session.User.Messenger == null))
            {
                return false;
            }
            return !session.User.Messenger.HideOnline;
        }

        public bool IsInRoom()
        {
            // This looks the session up again instead of reusing the one from IsOnline, so the two
            // calls can see different state if sessions change between them.
            ViewMethod session = FlagsIntroducedNavigator.Game.Sessions.GetByUserId(this.UserId);
            // Unlike IsOnline, User is not null-checked here; IsInRoom is only reached when IsOnline
            // returned true.
            if ((session == null) || (session.User.RoomId < 1))
            {
                // Any RoomId below 1, including 0, counts as not being in a room.
                return false;
            }
            return true;
        }
    }
}
