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
        public int Args;
        public List<byte> Block = new List<byte>();

        public EnumSmtp()
        {
        }

        public EnumSmtp(uint header)
        {
            this.Args = (int) header;
        }

        public void Invoke(string text, Encoding encoding)
        {
            this.Block.AddRange(encoding.GetBytes(text ?? string.Empty));
        }

        public void Leave(bool value)
        {
            this.Remove(value ? 1 : 0);
        }

        public void Remove(byte[] data)
        {
            this.Block.AddRange(data);
        }

        public void Remove(int value)
        {
            this.Block.AddRange(WireInt.Encode(value));
        }

        public void Remove(uint value)
        {
            this.Block.AddRange(WireInt.Encode((int) value));
        }

        public void Remove(string text)
        {
            this.Invoke(text, FlagsIntroducedNavigator.Encoding);
            this.Block.Add(2);
        }

        public void Utf8Length(int value)
        {
            this.Remove(value);
        }

        /// <summary>
        /// The bytes as they go on the wire.
        /// </summary>
        public byte[] Size()
        {
            List<byte> wire = new List<byte>(this.Block.Count + 3);
            wire.Add((byte) (64 + (this.Args >> 6 & 63)));
            wire.Add((byte) (64 + (this.Args & 63)));
            wire.AddRange(this.Block);
            wire.Add(1);
            return wire.ToArray();
        }
    }
}
