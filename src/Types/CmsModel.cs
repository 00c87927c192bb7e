namespace MySql.Data.Types
{
    using MySql.Data.MySqlClient;
    using MySql.Data.MySqlClient.Properties;
    using MySql.Data.Types;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;

    public class CmsModel
    {
        public string Name;
        public string Plaintext;
        public double Progress;
        public VerticalScreen Transition;

        public CmsModel(VerticalScreen a0, string a1, string a2, double a3)
        {
        }
    }
}
