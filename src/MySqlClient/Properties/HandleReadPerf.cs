using MySql.Data.Types;
using System;
using System.Collections.Generic;
using System.Threading;

namespace MySql.Data.MySqlClient.Properties {
    public class HandleReadPerf {
        public uint Channel;
        public string Add;
        public string Manager;
        public int Length;
        public List<string> Custom;
        public string Default;
        public HandleReadPerf(uint window, string str, string data, int descriptionQuotes, List<string> order) {
            Channel = window;
            Add = str;
            Manager = data;
            Length = descriptionQuotes;
            Custom = order;
            // The time is captured once, when the object is built, so every later send shows the
            // same creation time.
            Default = DateTime.Now.ToShortTimeString();
        }
        public EnumSmtp Set(ViewMethod index) { // 370
            EnumSmtp packet = new EnumSmtp(370);
            packet.AppendRawText(System.Convert.ToString(index.User.Captureblt), FlagsIntroducedNavigator.Encoding);
            packet.Body.Add(2);
            packet.AppendRawText(index.User.NameValue, FlagsIntroducedNavigator.Encoding);
            packet.Body.Add(2);
            packet.AppendRawText(Channel.ToString(), FlagsIntroducedNavigator.Encoding);
            packet.Body.Add(2);
            packet.AppendBytes(EncodeInt(Length));
            packet.AppendRawText(Add, FlagsIntroducedNavigator.Encoding);
            packet.Body.Add(2);
            packet.AppendRawText(Manager, FlagsIntroducedNavigator.Encoding);
            packet.Body.Add(2);
            packet.AppendRawText(Default, FlagsIntroducedNavigator.Encoding);
            packet.Body.Add(2);
            // The count goes before the entries so the reader knows how many delimited strings
            // follow.
            packet.AppendBytes(EncodeInt(Custom.Count));
            // A zero timeout means the list is never waited on: if another thread holds it, the
            // send fails with an exception.
            TimeSpan timeOut = TimeSpan.FromSeconds(0);
            InheritanceDownTask packetLocker = new InheritanceDownTask(Custom);
            if (!Monitor.TryEnter(Custom, timeOut))
                throw new AnchorCryptoFind();
            try {
                foreach (string key in Custom) {
                    packet.AppendRawText(key, FlagsIntroducedNavigator.Encoding);
                    packet.Body.Add(2);
                }
            } finally {
                packetLocker.Dispose();
            }
            return packet;
        }
        private static byte[] EncodeInt(int value) {
            byte[] buffer = new byte[6];
            int position = 0;
            int length = 1;
            int negative = value < 0 ? 4 : 0;
            // Math.Abs throws OverflowException for int.MinValue, so that value cannot be encoded.
            value = Math.Abs(value);
            buffer[position++] = (byte)(64 + (value & 3));
            for (value >>= 2; value != 0; value >>= 6) {
                length++;
                buffer[position++] = (byte)(64 + (value & 63));
            }
            // The first byte's low two bits hold the value's lowest bits, bits 3-5 hold the total
            // byte count and bit 2 is the sign. Each later byte carries six more bits on a base of
            // 64. For example, 5 encodes as [81, 65], 0 as [72] and -1 as [77].
            buffer[0] = (byte)(buffer[0] | length << 3 | negative);
            // The result is trimmed to the bytes actually used, so small values take a single
            // byte.
            byte[] result = new byte[length];
            Array.Copy(buffer, result, length);
            return result;
        }
    }
}
