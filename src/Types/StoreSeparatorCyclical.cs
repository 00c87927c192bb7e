namespace MySql.Data.Types
{
    using MySql.Data.MySqlClient;
    using MySql.Data.MySqlClient.Properties;
    using System;
    using System.Collections.Generic;
    using System.Net;
    using System.Net.Sockets;

    /// <summary>
    /// The connection of one session: it reads the framed messages from the socket and sends
    /// bytes back. Address is the client's IP address.
    /// </summary>
    public class StoreSeparatorCyclical
    {
        public Socket Socket;
        public string Address;
        public ViewMethod Session;
        private byte[] buffer = new byte[1024];
        private List<byte> pending = new List<byte>();
        private bool closed;

        public StoreSeparatorCyclical(Socket socket)
        {
            this.Socket = socket;
            this.Address = ((IPEndPoint) socket.RemoteEndPoint).Address.ToString();
        }

        public void Start(ViewMethod session)
        {
            this.Session = session;
            this.Receive();
        }

        private void Receive()
        {
            try
            {
                this.Socket.BeginReceive(this.buffer, 0, this.buffer.Length, SocketFlags.None, new AsyncCallback(this.Received), null);
            }
            catch
            {
                this.Close();
            }
        }

        private void Received(IAsyncResult result)
        {
            int count;
            try
            {
                count = this.Socket.EndReceive(result);
            }
            catch
            {
                count = 0;
            }
            if (count <= 0)
            {
                this.Close();
                return;
            }
            this.pending.AddRange(new ArraySegment<byte>(this.buffer, 0, count));
            // Each message is three base-64 digits of length, then the body, whose first two
            // digits are the header id.
            while (this.pending.Count >= 5)
            {
                int length = IconDocumentButton.Decode(this.pending.GetRange(0, 3).ToArray());
                if (length < 2)
                {
                    this.Close();
                    return;
                }
                if (this.pending.Count < 3 + length)
                    break;
                int header = IconDocumentButton.Decode(this.pending.GetRange(3, 2).ToArray());
                byte[] body = this.pending.GetRange(5, length - 2).ToArray();
                this.pending.RemoveRange(0, 3 + length);
                this.Session.Handle(new NumberEventHost(header, body));
            }
            if (!this.closed)
                this.Receive();
        }

        /// <summary>
        /// Sends a message: its wire bytes, or an EnumSmtp.
        /// </summary>
        public void Send(object data)
        {
            EnumSmtp message = data as EnumSmtp;
            byte[] bytes = message != null ? message.GetBytes() : data as byte[];
            if (bytes == null || this.closed)
                return;
            try
            {
                lock (this.Socket)
                    this.Socket.Send(bytes);
            }
            catch
            {
                this.Close();
            }
        }

        public void Close()
        {
            lock (this)
            {
                if (this.closed)
                    return;
                this.closed = true;
            }
            try
            {
                this.Socket.Shutdown(SocketShutdown.Both);
            }
            catch
            {
            }
            this.Socket.Close();
            if (this.Session != null)
                this.Session.Stop();
        }
    }
}
