namespace MySql.Data.MySqlClient.Properties
{
    using MySql.Data.MySqlClient;
    using System.Collections;

    /// <summary>
    /// The connected sessions: Cmdid holds one slot a connection (null when free), CmdidChar
    /// finds the session of a logged-in user by its id.
    /// </summary>
    public class ParametersPlayGrip
    {
        public ViewMethod[] Cmdid;
        public Hashtable CmdidChar = Hashtable.Synchronized(new Hashtable());

        public ParametersPlayGrip(int slots)
        {
            this.Cmdid = new ViewMethod[slots];
        }

        /// <summary>
        /// Puts a session in the first free slot; false when every slot is taken.
        /// </summary>
        public bool Add(ViewMethod session)
        {
            lock (this.Cmdid)
            {
                for (int i = 0; i < this.Cmdid.Length; i++)
                {
                    if (this.Cmdid[i] == null)
                    {
                        this.Cmdid[i] = session;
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
            ViewMethod old = this.Gdip(session.Ignore.Captureblt);
            this.CmdidChar[session.Ignore.Captureblt] = session;
            if (old != null && old != session)
                old.Value.Close();
        }

        public void Remove(ViewMethod session)
        {
            lock (this.Cmdid)
            {
                for (int i = 0; i < this.Cmdid.Length; i++)
                {
                    if (this.Cmdid[i] == session)
                        this.Cmdid[i] = null;
                }
            }
            if (session.Ignore != null && this.CmdidChar[session.Ignore.Captureblt] == session)
                this.CmdidChar.Remove(session.Ignore.Captureblt);
        }

        public ViewMethod Gdip(uint userId)
        {
            return (ViewMethod) this.CmdidChar[userId];
        }

        public ViewMethod Theme(string name)
        {
            foreach (ViewMethod session in this.CmdidChar.Values)
            {
                if (session.Ignore != null && session.Ignore.NameValue.ToLower() == name.ToLower())
                    return session;
            }
            return null;
        }

        /// <summary>
        /// The name of a user, online or not.
        /// </summary>
        public string Code(uint userId)
        {
            ViewMethod session = this.Gdip(userId);
            if (session != null && session.Ignore != null)
                return session.Ignore.NameValue;
            using (LinkEqual link = new LinkEqual(FlagsIntroducedNavigator.Database))
            {
                link.Command.Parameters.AddWithValue("@id", userId);
                System.Data.DataRow row = link.GetMetadata("SELECT username FROM users WHERE id = @id");
                return row != null ? (string) row[0] : string.Empty;
            }
        }
    }
}
