using System;
using MySql.Data.Types;

namespace MySql.Data.MySqlClient.Properties {
    public class BoyerCancellable : ArrayInternalElement {
        public override void OnPlace(ViewMethod era, CertDefinitionCached obj) { }
        public override void OnRemove(ViewMethod value, CertDefinitionCached valueRecords) { }
        public override void OnUse(ViewMethod unmanaged, CertDefinitionCached member, int value, bool colors) {
            // Nothing is sent unless the flag is set.
            if (!colors) return;
            EnumSmtp packet = new EnumSmtp(651);
            packet.AppendBytes(EncodeInt(0));
            packet.AppendBytes(EncodeInt(5));
            packet.AppendBytes(EncodeInt(0));
            // The fields follow a fixed order that the client reads positionally, so reordering
            // them breaks decoding.
            packet.AppendBytes(EncodeInt(member.GetDefinition().SpriteId));
            packet.AppendBytes(EncodeInt((int)member.Id));
            packet.AppendRawText(ArgsEnumerator.Builder, FlagsIntroducedNavigator.Encoding);
            packet.Body.Add(2);
            packet.AppendRawText(AreSizingHandler.ColorSnow, FlagsIntroducedNavigator.Encoding);
            // An empty value falls back to a fixed string instead of a number. Convert.ToInt32
            // throws on non-numeric text.
            if (member.Entries.Length > 0)
                packet.AppendBytes(EncodeInt(System.Convert.ToInt32(member.Entries)));
            else
                packet.AppendRawText(OleLoopHandles.Foreground, FlagsIntroducedNavigator.Encoding);
            // An empty value is sent as 1.
            if (member.Lvm.Length > 0)
                packet.AppendBytes(EncodeInt(System.Convert.ToInt32(member.Lvm)));
            else
                packet.AppendBytes(EncodeInt(1));
            packet.AppendRawText(AbortEnumerator.Handle, FlagsIntroducedNavigator.Encoding);
            packet.Body.Add(2);
            unmanaged.Send(packet);
        }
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
