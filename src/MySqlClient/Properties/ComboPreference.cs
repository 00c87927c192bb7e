namespace MySql.Data.MySqlClient.Properties
{
    using MySql.Data.MySqlClient;
    using MySql.Data.MySqlClient.Properties;
    using MySql.Data.Types;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;

    public class ComboPreference
    {

        public object Group(ViewMethod a0, int a1)
        {
            throw new global::System.NotImplementedException();
        }

        public EnumSmtp Index(ViewMethod a0, int a1)
        {
            throw new global::System.NotImplementedException();
        }

        public EnumSmtp Size(string a0)
        {
            throw new global::System.NotImplementedException();
        }
    }
}
