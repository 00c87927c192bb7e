namespace MySql.Data.Types
{
    using MySql.Data.MySqlClient;
    using MySql.Data.MySqlClient.Properties;
    using MySql.Data.Types;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;

    public class RuntimeClockCipher
    {
        public uint Channel;
        public int Token;

        public void Changed(EnumSmtp a0)
        {
            throw new global::System.NotImplementedException();
        }

        public ManifestNamesSignature Defined()
        {
            throw new global::System.NotImplementedException();
        }
    }
}
