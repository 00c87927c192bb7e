namespace MySql.Data.Types
{
    using MySql.Data.MySqlClient;
    using MySql.Data.MySqlClient.Properties;
    using MySql.Data.Types;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;

    public class AccessItem
    {
        public uint CategoryId;
        public int Id;
        public string Body;
        public string Title;
    }
}
