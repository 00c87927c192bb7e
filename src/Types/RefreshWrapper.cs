namespace MySql.Data.Types
{
    using MySql.Data.MySqlClient;
    using MySql.Data.MySqlClient.Properties;
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Security.Cryptography;
    using System.Security.Cryptography.X509Certificates;

    /// <summary>
    /// One friend entry written into a client message; Calg always starts false.
    /// </summary>
    public class RefreshWrapper
    {
        public bool Calg;
        public string Consumer;
        public string Neutral;
        public string String;
        public string Accelerations;
        public uint Item;

        public RefreshWrapper(uint value, string current, string @class, string valueFile, string gradient)
        {
            this.Item = value;
            this.Consumer = current;
            this.Neutral = @class;
            this.String = valueFile;
            this.Accelerations = gradient;
            this.Calg = false;
        }

        /// <summary>
        /// Writes Item as a variable-length number, then the friend's strings and flags; asUpdate
        /// picks which of two field orders is used.
        /// </summary>
        public void Signature(EnumSmtp source, bool challenge)
        {
            // Item values above int.MaxValue wrap to negative and are encoded with the sign bit
            // set.
            int value = (int) this.Item;
            byte[] data = new byte[6];
            int position = 0;
            int length = 1;
            // The sign is stored as bit 2 of the first byte.
            int negative = (value < 0) ? 4 : 0;
            int remaining = global::System.Math.Abs(value);
            // The first byte carries the low 2 bits, and each later byte carries 6 more bits;
            // every byte is offset by 0x40.
            data[position++] = (byte) (0x40 + (remaining & 3));
            int shift = 2;
            int next;
            // For example 100 gives first byte 0x40+0 and second byte 0x40+25, since 100>>2 = 25;
            // the count of 2 goes into bits 3-5, giving 0x50, then 0x59.
            while ((next = remaining >> shift) != 0)
            {
                length++;
                data[position++] = (byte) (0x40 + (next & 0x3f));
                remaining = next;
                shift = 6;
            }
            data[0] = (byte) (data[0] | (length << 3) | negative);
            // At most 6 bytes are needed: 2 + 5*6 bits covers any 31-bit magnitude.
            byte[] encoded = new byte[length];
            for (int i = 0; i < length; i++)
            {
                encoded[i] = data[i];
            }
            source.AppendBytes(encoded);
            source.AppendRawText(this.Consumer, FlagsIntroducedNavigator.Encoding);
            // Each string is followed by Block.Add(2), which appears after every Invoke call.
            source.Body.Add(2);

            if (challenge)
            {
                source.AppendRawText(this.String, FlagsIntroducedNavigator.Encoding);
                source.Body.Add(2);
                bool flag = this.Get();
                source.AppendBoolean(flag);
                // The second flag can only be true when the first one is.
                source.AppendBoolean(flag && this.Resolve());
                source.AppendRawText(ArgsEnumerator.Builder, FlagsIntroducedNavigator.Encoding);
                source.Body.Add(2);
                source.AppendBoolean(false);
                source.AppendRawText(this.Neutral, FlagsIntroducedNavigator.Encoding);
                source.Body.Add(2);
                source.AppendRawText(this.Accelerations, FlagsIntroducedNavigator.Encoding);
                source.Body.Add(2);
                source.AppendRawText(ArgsEnumerator.Builder, FlagsIntroducedNavigator.Encoding);
                source.Body.Add(2);
            }
            else
            {
                source.AppendBoolean(true);
                bool flag = this.Get();
                source.AppendBoolean(flag);
                source.AppendBoolean(flag && this.Resolve());
                source.AppendRawText(this.Neutral, FlagsIntroducedNavigator.Encoding);
                source.Body.Add(2);
                source.AppendBoolean(false);
                source.AppendRawText(this.String, FlagsIntroducedNavigator.Encoding);
                source.Body.Add(2);
                source.AppendRawText(this.Accelerations, FlagsIntroducedNavigator.Encoding);
                source.Body.Add(2);
                source.AppendRawText(ArgsEnumerator.Builder, FlagsIntroducedNavigator.Encoding);
                source.Body.Add(2);
                source.AppendRawText(ArgsEnumerator.Builder, FlagsIntroducedNavigator.Encoding);
                source.Body.Add(2);
            }
        }

        [SpecialName]
        public bool Get()
        {
            ViewMethod item = FlagsIntroducedNavigator.Game.Sessions.GetByUserId(this.Item);
            // Returns false when the session, its Ignore value, or the Preference is missing.
            if ((item == null) || ((item.User == null) || item.User.Messenger == null))
            {
                return false;
            }
            return !item.User.Messenger.Allow;
        }

        [SpecialName]
        public bool Resolve()
        {
            ViewMethod item = FlagsIntroducedNavigator.Game.Sessions.GetByUserId(this.Item);
            // Unlike Get, Ignore is not null-checked here; Resolve is only reached when Get
            // returned true.
            if ((item == null) || (item.User.RoomId < 1))
            {
                return false;
            }
            return true;
        }
    }
}
