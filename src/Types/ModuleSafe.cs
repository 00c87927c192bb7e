namespace MySql.Data.Types
{
    using MySql.Data.MySqlClient;
    using MySql.Data.MySqlClient.Properties;
    using MySql.Data.Types;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;

    /// <summary>
    /// A bot (or, with Kind Idle, a pet) as a room unit shows it: Id its id, RoomId its
    /// room, Name its name, Motto its motto, Look its look, X/Y/Z/Rotation where it stands, Speech its
    /// speech lines (SlimText) and Responses its replies to chat.
    /// </summary>
    public class ModuleSafe
    {
        public uint Id;
        public string Name;
        public ArrayList Speech;
        public string Motto;
        public uint RoomId;
        public ConnectCheck Kind;
        public string Look;
        public int X;
        public int Y;
        public double Z;
        public int Rotation;
        public List<CertificateQuota> Responses = new List<CertificateQuota>();

        /// <summary>
        /// The first reply one of whose keywords the chat line holds (whatever its case), or null.
        /// </summary>
        public CertificateQuota FindResponse(string text)
        {
            string lower = text.ToLower();
            foreach (CertificateQuota response in this.Responses)
                foreach (string keyword in response.Keywords)
                    if (lower.Contains(keyword))
                        return response;
            return null;
        }

        /// <summary>
        /// A speech line chosen at random.
        /// </summary>
        public SlimText RandomSpeech()
        {
            return (SlimText)this.Speech[FlagsIntroducedNavigator.RandomNumber(0, this.Speech.Count - 1)];
        }
    }
}
