/*
 * Holds one item definition built from nineteen constructor values, most copied straight into
 * fields. Two are reshaped on the way in: a4 keeps only its lower-cased first character, and a18,
 * a comma-separated list, becomes a list of integers.
 */
namespace MySql.Data.MySqlClient.Properties
{
    using MySql.Data.MySqlClient;
    using MySql.Data.MySqlClient.Properties;
    using MySql.Data.Types;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;

    public class ManifestNamesSignature
    {
        public string Center;
        public object Encrypted;
        public string Event;
        public List<int> Exists;
        public object Label;
        public int Length;
        public bool Mask;
        public int Name;
        public bool None;
        public bool Same;
        public object Stream;
        public char Strip;
        public bool Tbs;
        public bool AssemblyRascs;
        /// <summary>
        /// What the room reads of a definition: the height an item adds to its tile, whether
        /// others may stand on it, sit on it, walk over it.
        /// </summary>
        public double Height;
        public bool Stack;
        public bool Sit;
        public bool Walk;

        public ManifestNamesSignature(uint a0, int a1, string a2, string a3, string a4, int a5, int a6, double a7, bool a8, bool a9, bool a10, bool a11, bool a12, bool a13, bool a14, bool a15, string a16, int a17, string a18)
        {
            this.Length = a1;
            this.Stream = a2;
            this.Center = a3;
            // An empty a4 gives a space, and a null a4 throws NullReferenceException.
            this.Strip = a4.Length > 0 ? char.ToLower(a4[0]) : ' ';
            // a5 and a6 are boxed into object fields, so reading them back needs an unboxing cast
            // to int.
            this.Encrypted = a5;
            this.Label = a6;
            this.Height = a7;
            this.Stack = a8;
            this.Sit = a9;
            this.Walk = a10;
            this.Same = a11;
            this.None = a12;
            this.Mask = a13;
            this.AssemblyRascs = a14;
            this.Tbs = a15;
            this.Event = a16;
            this.Name = a17;
            this.Exists = new List<int>();
            // "3, 7,,12" gives 3, 7 and 12, because empty entries are dropped and each entry is
            // trimmed. A non-numeric entry throws FormatException, and a null a18 throws before
            // any entry is added.
            foreach (string id in a18.Split(new char[] { ',' }, global::System.StringSplitOptions.RemoveEmptyEntries))
                this.Exists.Add(int.Parse(id.Trim()));
        }
    }
}
