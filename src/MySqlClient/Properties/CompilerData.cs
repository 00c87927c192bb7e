namespace MySql.Data.MySqlClient.Properties
{
    using MySql.Data.MySqlClient;
    using MySql.Data.MySqlClient.Properties;
    using MySql.Data.Types;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;

    public class CompilerData
    {

        public EnumSmtp Add(uint a0)
        {
            throw new global::System.NotImplementedException();
        }

        public PartsIdentity Completed(uint a0)
        {
            throw new global::System.NotImplementedException();
        }

        public void Focus(ViewMethod a0, uint a1, string a2, bool a3)
        {
            throw new global::System.NotImplementedException();
        }

        public EnumSmtp Internal(uint a0)
        {
            throw new global::System.NotImplementedException();
        }

        public void Line(uint a0)
        {
            throw new global::System.NotImplementedException();
        }

        public bool Publisher(uint a0)
        {
            throw new global::System.NotImplementedException();
        }

        public EnumSmtp Rewrite(uint a0)
        {
            throw new global::System.NotImplementedException();
        }
    }
}
