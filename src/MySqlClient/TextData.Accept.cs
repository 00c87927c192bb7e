namespace MySql.Data.MySqlClient
{
    using MySql.Data.Types;
    using System;
    using System.Net.Sockets;

    public partial class TextData
    {
        /// <summary>
        /// Starts accepting connections.
        /// </summary>
        public void Begin()
        {
            this.IsListening = true;
            this.Socket.BeginAccept(this.AcceptCallback, this.Socket);
        }

        /// <summary>
        /// Hands each accepted socket to the connection manager, then waits for the next.
        /// </summary>
        public void OnAccept(IAsyncResult result)
        {
            if (!this.IsListening)
                return;
            try
            {
                Socket socket = this.Socket.EndAccept(result);
                this.ConnectionManager.Create(socket);
            }
            catch (Exception ex)
            {
                if (!this.IsListening)
                    return;
                BarElement.Error(ex.ToString());
            }
            this.Socket.BeginAccept(this.AcceptCallback, this.Socket);
        }
    }
}
