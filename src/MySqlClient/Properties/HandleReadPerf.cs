/*
 * Holds one room listing: its room id, name, description, category, tags and a start time captured
 * at construction. Serialize turns the listing into a 370 message for the session it is given.
 * Text fields are each followed by byte 2, and numbers go through EncodeInt. The tags are written
 * as a count followed by each tag.
 */
using MySql.Data.Types;
using System;
using System.Collections.Generic;
using System.Threading;

namespace MySql.Data.MySqlClient.Properties {
    public class HandleReadPerf {
        public uint RoomId;
        public string Name;
        public string Description;
        public int Category;
        public List<string> Tags;
        public string StartTime;
        public HandleReadPerf(uint roomId, string name, string description, int category, List<string> tags) {
            RoomId = roomId;
            Name = name;
            Description = description;
            Category = category;
            Tags = tags;
            // The start time is the local short time string at construction, and it stays fixed
            // afterwards.
            StartTime = DateTime.Now.ToShortTimeString();
        }
        public EnumSmtp Serialize(ViewMethod session) { // 370
            EnumSmtp packet = new EnumSmtp(370);
            // The user id and name come from the session passed in, so the same listing serializes
            // differently for different sessions.
            packet.AppendRawText(System.Convert.ToString(session.User.Id), FlagsIntroducedNavigator.Encoding);
            packet.Body.Add(2);
            packet.AppendRawText(session.User.UserName, FlagsIntroducedNavigator.Encoding);
            packet.Body.Add(2);
            packet.AppendRawText(RoomId.ToString(), FlagsIntroducedNavigator.Encoding);
            packet.Body.Add(2);
            packet.AppendBytes(EncodeInt(Category));
            packet.AppendRawText(Name, FlagsIntroducedNavigator.Encoding);
            packet.Body.Add(2);
            packet.AppendRawText(Description, FlagsIntroducedNavigator.Encoding);
            packet.Body.Add(2);
            packet.AppendRawText(StartTime, FlagsIntroducedNavigator.Encoding);
            packet.Body.Add(2);
            // The tag count is written before the tags are locked, so the count and the tags that
            // follow can differ if the list changes in between.
            packet.AppendBytes(EncodeInt(Tags.Count));
            TimeSpan timeOut = TimeSpan.FromSeconds(0);
            InheritanceDownTask packetLocker = new InheritanceDownTask(Tags);
            // A zero timeout means Monitor.TryEnter does not wait. If another thread holds the
            // monitor of Tags, AnchorCryptoFind is thrown and no packet is returned.
            if (!Monitor.TryEnter(Tags, timeOut))
                throw new AnchorCryptoFind();
            try {
                foreach (string tag in Tags) {
                    packet.AppendRawText(tag, FlagsIntroducedNavigator.Encoding);
                    packet.Body.Add(2);
                }
            } finally {
                packetLocker.Dispose();
            }
            return packet;
        }
        /// <summary>
        /// Same layout as the other encoders, where a negative value sets bit 4 of the first byte.
        /// For example, -5 becomes {85, 65}.
        /// </summary>
        private static byte[] EncodeInt(int value) {
            byte[] buffer = new byte[6];
            int position = 0;
            int length = 1;
            int negative = value < 0 ? 4 : 0;
            value = Math.Abs(value);
            buffer[position++] = (byte)(64 + (value & 3));
            for (value >>= 2; value != 0; value >>= 6) {
                length++;
                buffer[position++] = (byte)(64 + (value & 63));
            }
            buffer[0] = (byte)(buffer[0] | length << 3 | negative);
            byte[] result = new byte[length];
            Array.Copy(buffer, result, length);
            return result;
        }
    }
}
