namespace MySql.Data.MySqlClient
{
    using MySql.Data.MySqlClient;
    using MySql.Data.MySqlClient.Properties;
    using MySql.Data.Types;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;

    public class CertificateQuota
    {
        public int Handled;
        public string Popup;
        public string Tag;
    }
}
