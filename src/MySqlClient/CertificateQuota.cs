namespace MySql.Data.MySqlClient
{
    using MySql.Data.MySqlClient;
    using MySql.Data.MySqlClient.Properties;
    using MySql.Data.Types;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;

    /// <summary>
    /// A bot's reply: the lowercase keywords that call it, the text (Response), how it is spoken
    /// (ResponseType: say, shout or whisper) and the item it hands the speaker (ServeId, 0 for none).
    /// </summary>
    public class CertificateQuota
    {
        public int ServeId;
        public string Response;
        public string ResponseType;
        public List<string> Keywords = new List<string>();
    }
}
