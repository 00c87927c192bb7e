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

        public ManifestNamesSignature(uint a0, int a1, string a2, string a3, string a4, int a5, int a6, double a7, bool a8, bool a9, bool a10, bool a11, bool a12, bool a13, bool a14, bool a15, string a16, int a17, string a18)
        {
        }
    }
}
