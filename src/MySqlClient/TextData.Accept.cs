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
            this.Enumerable = true;
            this.Http.BeginAccept(this.Only, this.Http);
        }

        /// <summary>
        /// Hands each accepted socket to the connection manager, then waits for the next.
        /// </summary>
        public void Looping(IAsyncResult result)
        {
            if (!this.Enumerable)
                return;
            try
            {
                Socket socket = this.Http.EndAccept(result);
                this.Header.Create(socket);
            }
            catch (Exception ex)
            {
                if (!this.Enumerable)
                    return;
                BarElement.Changed(ex.ToString());
            }
            this.Http.BeginAccept(this.Only, this.Http);
        }
    }
}
