namespace MySql.Data.MySqlClient.Properties
{
    using MySql.Data.MySqlClient;
    using MySql.Data.Types;
    using System.Collections.Generic;
    using System.Text;

    /// <summary>
    /// An outgoing message: the header id as two base-64 digits, the body, then byte 1.
    /// </summary>
    public class EnumSmtp
    {
        public int Header;
        public List<byte> Body = new List<byte>();

        public EnumSmtp()
        {
        }

        public EnumSmtp(uint header)
        {
            this.Header = (int) header;
        }

        public void AppendRawText(string text, Encoding encoding)
        {
            this.Body.AddRange(encoding.GetBytes(text ?? string.Empty));
        }

        public void AppendBoolean(bool value)
        {
            this.AppendInt(value ? 1 : 0);
        }

        public void AppendBytes(byte[] data)
        {
            this.Body.AddRange(data);
        }

        public void AppendInt(int value)
        {
            this.Body.AddRange(WireInt.Encode(value));
        }

        public void AppendInt(uint value)
        {
            this.Body.AddRange(WireInt.Encode((int) value));
        }

        public void AppendString(string text)
        {
            this.AppendRawText(text, FlagsIntroducedNavigator.Encoding);
            this.Body.Add(2);
        }

        public void AppendNumber(int value)
        {
            this.AppendInt(value);
        }

        /// <summary>
        /// The bytes as they go on the wire.
        /// </summary>
        public byte[] GetBytes()
        {
            List<byte> wire = new List<byte>(this.Body.Count + 3);
            wire.Add((byte) (64 + (this.Header >> 6 & 63)));
            wire.Add((byte) (64 + (this.Header & 63)));
            wire.AddRange(this.Body);
            wire.Add(1);
            return wire.ToArray();
        }
    }
}
