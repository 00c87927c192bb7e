/*
 * Keeps four public dictionaries keyed by uint, and only Request is read here, to test membership.
 */
using MySql.Data.Types;
using System.Collections.Generic;

namespace MySql.Data.MySqlClient.Properties
{
    public partial class ResourceTrademark
    {
        /// <summary>
        /// Returns true only when Request has the key and its list contains num; checking the key
        /// first avoids a KeyNotFoundException.
        /// </summary>
        public bool List(uint name, string num) => Request.ContainsKey(name) == true && Request[name].Contains(num) == true;

        public Dictionary<uint, List<string>> Memid = new Dictionary<uint, List<string>>();

        public Dictionary<uint, List<string>> Request = new Dictionary<uint, List<string>>();

        public Dictionary<uint, string> Collapse = new Dictionary<uint, string>();

        public Dictionary<uint, int> Channel = new Dictionary<uint, int>();
    }
}
