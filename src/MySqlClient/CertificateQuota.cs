namespace MySql.Data.MySqlClient
{
    using MySql.Data.MySqlClient;
    using MySql.Data.MySqlClient.Properties;
    using MySql.Data.Types;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;

    /// <summary>
    /// A bot's reply: the lowercase keywords that call it, the text (Popup), how it is spoken
    /// (Tag: say, shout or whisper) and the item it hands the speaker (Handled, 0 for none).
    /// </summary>
    public class CertificateQuota
    {
        public int Handled;
        public string Popup;
        public string Tag;
        public List<string> Keywords = new List<string>();
    }
}
