namespace MySql.Data.MySqlClient.Properties
{
    using MySql.Data.MySqlClient;
    using System;

    /// <summary>
    /// One incoming message: its header id and its body, read from the front.
    /// </summary>
    public class NumberEventHost
    {
        public int Header;
        public byte[] Body;
        public int Position;

        public NumberEventHost(int header, byte[] body)
        {
            this.Header = header;
            this.Body = body;
        }

        /// <summary>
        /// Reads a wire int, the inverse of WireInt.Encode.
        /// </summary>
        public int ReadInt()
        {
            if (this.Position >= this.Body.Length)
                return 0;
            int first = this.Body[this.Position];
            int length = first >> 3 & 7;
            int value = first & 3;
            int shift = 2;
            for (int i = 1; i < length && this.Position + i < this.Body.Length; i++)
            {
                value |= (this.Body[this.Position + i] & 63) << shift;
                shift += 6;
            }
            this.Position += Math.Max(length, 1);
            return (first & 4) != 0 ? -value : value;
        }

        /// <summary>
        /// Reads the next count raw bytes; fewer when the body ends first.
        /// </summary>
        public byte[] ReadBytes(int count)
        {
            count = Math.Max(0, Math.Min(count, this.Body.Length - this.Position));
            byte[] data = new byte[count];
            Array.Copy(this.Body, this.Position, data, 0, count);
            this.Position += count;
            return data;
        }

        /// <summary>
        /// The header id, a space, then the body as text.
        /// </summary>
        public override string ToString()
        {
            return this.Header + " " + FlagsIntroducedNavigator.Encoding.GetString(this.Body);
        }
    }
}
