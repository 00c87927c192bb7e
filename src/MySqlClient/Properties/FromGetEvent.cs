namespace MySql.Data.MySqlClient.Properties
{
    using MySql.Data.MySqlClient;
    using MySql.Data.MySqlClient.Properties;
    using MySql.Data.Types;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;

    public class FromGetEvent
    {
        public int Context;
        public double Month;
        public bool Reentrant;
        public int Success;

        public int Ondblclick()
        {
            throw new global::System.NotImplementedException();
        }

        public bool Set()
        {
            throw new global::System.NotImplementedException();
        }
    }
}
