/*
 * Holds two required strings, a number and a name in read-only fields. Copy joins Service, a
 * separator and Any.
 */
using System;
using MySql.Data.Types;

namespace MySql.Data.MySqlClient {
    public class SizeDate {
        public readonly string Service;
        public readonly string Any;
        public readonly string Eco;
        public readonly uint Cert;
        public SizeDate(string show, uint key, string state, string name) {
            // Null or empty show or state throws ArgumentException, so both parts of Copy are
            // always present.
            if (show == null || show.Length == 0) throw new ArgumentException(ObjectExtra.Pal);
            if (state == null || state.Length == 0) throw new ArgumentException(ImageFlags.Checked);
            Any = show;
            Cert = key;
            Service = state;
            // Only a null name gets the default value; an empty name is stored as it is.
            Eco = name ?? ArgsEnumerator.Builder;
        }
        public string Copy() => Service + GridCap.Bar + Any;
    }
}
