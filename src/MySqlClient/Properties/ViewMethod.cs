namespace MySql.Data.MySqlClient.Properties
{
    using MySql.Data.MySqlClient;
    using MySql.Data.Types;
    using System;

    /// <summary>
    /// A connected client. Ignore is its user once it has logged in with its ticket.
    /// </summary>
    public class ViewMethod
    {
        public uint Id;
        public StoreSeparatorCyclical Value;
        public TraceFromDrop Ignore;
        public RoomEntry Filename;
        private bool stopped;

        public ViewMethod(uint id, StoreSeparatorCyclical connection)
        {
            this.Id = id;
            this.Value = connection;
            this.Filename = new RoomEntry(this);
        }

        /// <summary>
        /// Hands one message to its handler. Before login only the ticket login is handled.
        /// </summary>
        public void Handle(NumberEventHost message)
        {
            IStorageBufferBuffered handler;
            if (!ExceptionAssembly.Handlers.TryGetValue(message.Header, out handler))
                return;
            if (this.Ignore == null && !(handler is Assembly))
                return;
            try
            {
                lock (this)
                    handler.Get(this, message);
            }
            catch (global::System.Exception ex)
            {
                BarElement.Changed(ex.ToString());
            }
        }

        public void Remove(EnumSmtp message)
        {
            this.Value.Selected(message);
        }

        /// <summary>
        /// Sends an alert with the text.
        /// </summary>
        public void Binary(string text, int kind)
        {
            EnumSmtp alert = new EnumSmtp(139u);
            alert.AppendString(text);
            this.Remove(alert);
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
            MagelistdrawparamsConverterControl owner = FlagsIntroducedNavigator.Game;
            if (owner != null && owner.Varflag != null)
                owner.Varflag.Remove(this);
            TraceFromDrop user = this.Ignore;
            if (user == null || owner == null || owner.Set == null)
                return;
            try
            {
                RightHandle room = user.SetBytes();
                if (room != null)
                    room.Entry(this, false, false, false);
                // A session closed by a later login of its user leaves the records to that login.
                if (owner.Varflag.Gdip(user.Captureblt) != null)
                    return;
                if (user.Preference != null)
                    user.Preference.Display(true);
                user.Displayed(true);
                using (LinkEqual link = new LinkEqual(FlagsIntroducedNavigator.Database))
                {
                    link.Command.Parameters.AddWithValue("@id", user.Captureblt);
                    link.Get("UPDATE users SET online = '0' WHERE id = @id");
                }
            }
            catch (global::System.Exception ex)
            {
                BarElement.Changed(ex.ToString());
            }
        }
    }
}
