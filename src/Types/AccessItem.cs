/*
 * A help topic as ComponentsArgsEvent.Load fills it: Meta its id, Default its category, Value its
 * title, Path its body.
 */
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
        public uint Default;
        public int Meta;
        public string Path;
        public string Value;
    }
}
