/*
 * When a user with rights uses the item, the user gets one 651 message that describes the item:
 * three fixed integers, the sprite id and item id, and then text and number fields. Placing or
 * removing the item does nothing.
 */
using System;
using MySql.Data.Types;

namespace MySql.Data.MySqlClient.Properties {
    public class BoyerCancellable : ArrayInternalElement {
        public override void OnPlace(ViewMethod session, CertDefinitionCached item) { }
        public override void OnRemove(ViewMethod session, CertDefinitionCached item) { }
        public override void OnUse(ViewMethod session, CertDefinitionCached item, int request, bool hasRights) {
            if (!hasRights) return;
            EnumSmtp message = new EnumSmtp(651);
            message.AppendBytes(EncodeInt(0));
            message.AppendBytes(EncodeInt(5));
            message.AppendBytes(EncodeInt(0));
            message.AppendBytes(EncodeInt(item.GetDefinition().SpriteId));
            message.AppendBytes(EncodeInt((int)item.Id));
            message.AppendRawText(ArgsEnumerator.Builder, FlagsIntroducedNavigator.Encoding);
            // Byte 2 ends each raw text field written into the body.
            message.Body.Add(2);
            message.AppendRawText(AreSizingHandler.ColorSnow, FlagsIntroducedNavigator.Encoding);
            // Non-empty Entries text must parse as an Int32, because Convert.ToInt32 throws
            // FormatException otherwise. Empty text is sent as a raw text field in its place.
            if (item.Entries.Length > 0)
                message.AppendBytes(EncodeInt(System.Convert.ToInt32(item.Entries)));
            else
                message.AppendRawText(OleLoopHandles.Foreground, FlagsIntroducedNavigator.Encoding);
            // Empty Lvm is sent as the encoded integer 1.
            if (item.Lvm.Length > 0)
                message.AppendBytes(EncodeInt(System.Convert.ToInt32(item.Lvm)));
            else
                message.AppendBytes(EncodeInt(1));
            message.AppendRawText(AbortEnumerator.Handle, FlagsIntroducedNavigator.Encoding);
            message.Body.Add(2);
            session.Send(message);
        }
        /// <summary>
        /// Packs an integer into 1 to 6 bytes. 2 bits go into the first byte and 6 bits into each
        /// later byte, all offset by 64. For example, 0 becomes the single byte 72, which is 64
        /// plus a length of 1 shifted left by 3.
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
