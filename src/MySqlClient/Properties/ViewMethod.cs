namespace MySql.Data.MySqlClient.Properties
{
    using MySql.Data.MySqlClient;
    using MySql.Data.Types;
    using System;

    /// <summary>
    /// A connected client. User is its user once it has logged in with its ticket.
    /// </summary>
    public class ViewMethod
    {
        public uint Id;
        public StoreSeparatorCyclical Connection;
        public TraceFromDrop User;
        public RoomEntry RoomEntry;
        private bool stopped;

        public ViewMethod(uint id, StoreSeparatorCyclical connection)
        {
            this.Id = id;
            this.Connection = connection;
            this.RoomEntry = new RoomEntry(this);
        }

        /// <summary>
        /// Hands one message to its handler. Before login only the ticket login is handled.
        /// </summary>
        public void Handle(NumberEventHost request)
        {
            IStorageBufferBuffered handler;
            if (!ExceptionAssembly.Handlers.TryGetValue(request.Header, out handler))
                return;
            if (this.User == null && !(handler is Assembly))
                return;
            try
            {
                lock (this)
                    handler.Handle(this, request);
            }
            catch (global::System.Exception ex)
            {
                BarElement.Error(ex.ToString());
            }
        }

        public void Send(EnumSmtp message)
        {
            this.Connection.Send(message);
        }

        /// <summary>
        /// Sends an alert with the text.
        /// </summary>
        public void SendAlert(string text, int kind)
        {
            EnumSmtp alert = new EnumSmtp(139u);
            alert.AppendString(text);
            this.Send(alert);
        }

        /// <summary>
        /// Ends the session once the socket is closed: the user leaves its room; unless the user
        /// has logged in again, its friends are told and the user is saved.
        /// </summary>
        public void Stop()
        {
            lock (this)
            {
                if (this.stopped)
                    return;
                this.stopped = true;
            }
            MagelistdrawparamsConverterControl game = FlagsIntroducedNavigator.Game;
            if (game != null && game.Sessions != null)
                game.Sessions.Remove(this);
            TraceFromDrop user = this.User;
            if (user == null || game == null || game.Rooms == null)
                return;
            try
            {
                RightHandle room = user.GetRoom();
                if (room != null)
                    room.Leave(this, false, false, false);
                // A session closed by a later login of its user leaves the records to that login.
                if (game.Sessions.GetByUserId(user.Id) != null)
                    return;
                if (user.Messenger != null)
                    user.Messenger.NotifyFriends(true);
                user.UpdateCredits(true);
                using (LinkEqual link = new LinkEqual(FlagsIntroducedNavigator.Database))
                {
                    link.Command.Parameters.AddWithValue("@id", user.Id);
                    link.Execute("UPDATE users SET online = '0' WHERE id = @id");
                }
            }
            catch (global::System.Exception ex)
            {
                BarElement.Error(ex.ToString());
            }
        }
    }
}
