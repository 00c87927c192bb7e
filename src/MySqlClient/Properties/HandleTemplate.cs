/*
 * Returns the shared table's value for a key, or the key itself while the table is null or empty.
 * Once the table has entries, a missing key throws KeyNotFoundException.
 */
using System.Collections.Generic;

namespace MySql.Data.MySqlClient.Properties {
    public class HandleTemplate {
        public static Dictionary<string, string> Virtual = new Dictionary<string, string>();
        public static string Operand(string reserved) => Virtual == null || Virtual.Count <= 0 ? reserved : Virtual[reserved];
    }
}
