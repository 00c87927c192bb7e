namespace MySql.Data.MySqlClient.Properties
{
    using MySql.Data.MySqlClient;
    using System.Collections;

    /// <summary>
    /// The connected sessions: Slots holds one slot a connection (null when free), SessionsByUserId
    /// finds the session of a logged-in user by its id.
    /// </summary>
    public class ParametersPlayGrip
    {
        public ViewMethod[] Slots;
        public Hashtable SessionsByUserId = Hashtable.Synchronized(new Hashtable());

        public ParametersPlayGrip(int slots)
        {
            this.Slots = new ViewMethod[slots];
        }

        /// <summary>
        /// Puts a session in the first free slot; false when every slot is taken.
        /// </summary>
        public bool Add(ViewMethod session)
        {
            lock (this.Slots)
            {
                for (int i = 0; i < this.Slots.Length; i++)
                {
                    if (this.Slots[i] == null)
                    {
                        this.Slots[i] = session;
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Registers a session that has logged in; an older session of the same user is closed.
        /// </summary>
        public void Login(ViewMethod session)
        {
            ViewMethod old = this.GetByUserId(session.User.Id);
            this.SessionsByUserId[session.User.Id] = session;
            if (old != null && old != session)
                old.Connection.Close();
        }

        public void Remove(ViewMethod session)
        {
            lock (this.Slots)
            {
                for (int i = 0; i < this.Slots.Length; i++)
                {
                    if (this.Slots[i] == session)
                        this.Slots[i] = null;
                }
            }
            if (session.User != null && this.SessionsByUserId[session.User.Id] == session)
                this.SessionsByUserId.Remove(session.User.Id);
        }

        public ViewMethod GetByUserId(uint userId)
        {
            return (ViewMethod) this.SessionsByUserId[userId];
        }

        public ViewMethod GetByUserName(string name)
        {
            foreach (ViewMethod session in this.SessionsByUserId.Values)
            {
                if (session.User != null && session.User.UserName.ToLower() == name.ToLower())
                    return session;
            }
            return null;
        }

        /// <summary>
        /// The name of a user, online or not.
        /// </summary>
        public string GetUserName(uint userId)
        {
            ViewMethod session = this.GetByUserId(userId);
            if (session != null && session.User != null)
                return session.User.UserName;
            using (LinkEqual link = new LinkEqual(FlagsIntroducedNavigator.Database))
            {
                link.Command.Parameters.AddWithValue("@id", userId);
                System.Data.DataRow row = link.GetRow("SELECT username FROM users WHERE id = @id");
                return row != null ? (string) row[0] : string.Empty;
            }
        }
    }
}
