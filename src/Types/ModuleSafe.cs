namespace MySql.Data.Types
{
    using MySql.Data.MySqlClient;
    using MySql.Data.MySqlClient.Properties;
    using MySql.Data.Types;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;

    public class ModuleSafe
    {
        public uint Closed;
        public string File;
        public ArrayList Fore;
        public string Max;
        public uint Pressed;
        public ConnectCheck Templates;
        public string Web;

        public CertificateQuota Attributes(string a0)
        {
            throw new global::System.NotImplementedException();
        }

        public SlimText Get()
        {
            throw new global::System.NotImplementedException();
        }
    }
}
