/*
 * Holds tables of rights per rank and per user, rank names and flood mute seconds, all keyed by
 * uint, and answers whether a rank holds a named right.
 */
using MySql.Data.Types;
using System.Collections.Generic;

namespace MySql.Data.MySqlClient.Properties
{
    public partial class ResourceTrademark
    {
        /// <summary>
        /// False for a rank with no entry; the match is the list's default string equality, so case
        /// matters.
        /// </summary>
        public bool HasRight(uint rank, string right) => RankRights.ContainsKey(rank) == true && RankRights[rank].Contains(right) == true;

        public Dictionary<uint, List<string>> UserRights = new Dictionary<uint, List<string>>();

        public Dictionary<uint, List<string>> RankRights = new Dictionary<uint, List<string>>();

        public Dictionary<uint, string> RankNames = new Dictionary<uint, string>();

        public Dictionary<uint, int> FloodMuteSeconds = new Dictionary<uint, int>();
    }
}
