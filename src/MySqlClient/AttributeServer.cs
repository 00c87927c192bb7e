namespace MySql.Data.MySqlClient
{
    using MySql.Data.MySqlClient;
    using MySql.Data.MySqlClient.Properties;
    using MySql.Data.Types;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;

    public class AttributeServer
    {
        public string Abbreviated;
        public int Bmp;
        public object Bottom;
        public int Case;
        public bool Cell;
        public string Cms;
        public string Command;
        public int Count;
        public string Data;
        public int Descr;
        public LogPermissionWindows Failure;
        public int Flg;
        public string Grid;
        public List<string> Itemchanged;
        public bool Line;
        public string Locale;
        public string Mime;
        public HandleReadPerf Optimize;
        public SafeCreate Parsed;
        public string Processor;
        public string Property;
        public string Protection;
        public uint Provider;
        public bool Replace;
        public int Signature;
        public bool Spi;
        public bool Startindent;
        public int Treeviewstate;

        public void Content(EnumSmtp a0, bool a1)
        {
            throw new global::System.NotImplementedException();
        }

        public void Identifier(DataRow a0)
        {
            throw new global::System.NotImplementedException();
        }
    }
}
