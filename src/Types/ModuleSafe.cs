namespace MySql.Data.Types
{
    using MySql.Data.MySqlClient;
    using MySql.Data.MySqlClient.Properties;
    using MySql.Data.Types;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;

    /// <summary>
    /// A bot (or, with Templates Idle, a pet) as a room unit shows it: Closed its id, Pressed its
    /// room, File its name, Max its motto, Web its look, X/Y/Z/Rotation where it stands, Fore its
    /// speech lines (SlimText) and Responses its replies to chat.
    /// </summary>
    public class ModuleSafe
    {
        public uint Closed;
        public string File;
        public ArrayList Fore;
        public string Max;
        public uint Pressed;
        public ConnectCheck Templates;
        public string Web;
        public int X;
        public int Y;
        public double Z;
        public int Rotation;
        public List<CertificateQuota> Responses = new List<CertificateQuota>();

        /// <summary>
        /// The first reply one of whose keywords the chat line holds (whatever its case), or null.
        /// </summary>
        public CertificateQuota Attributes(string text)
        {
            string lower = text.ToLower();
            foreach (CertificateQuota reply in this.Responses)
                foreach (string keyword in reply.Keywords)
                    if (lower.Contains(keyword))
                        return reply;
            return null;
        }

        /// <summary>
        /// A speech line chosen at random.
        /// </summary>
        public SlimText Get()
        {
            return (SlimText)this.Fore[FlagsIntroducedNavigator.RandomNumber(0, this.Fore.Count - 1)];
        }
    }
}
