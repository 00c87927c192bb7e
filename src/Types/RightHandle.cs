namespace MySql.Data.Types
{
    using MySql.Data.MySqlClient;
    using MySql.Data.MySqlClient.Properties;
    using MySql.Data.Types;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;

    public class RightHandle
    {
        public bool Argument;
        public ArrayList Assembly;
        public string Async;
        public bool Button;
        public string Cancellation;
        public string Cert;
        public List<uint> Cmssectionid;
        public int Code;
        public Dictionary<uint,double> Component;
        public StateParametersList[,] Count;
        public List<string> Dmdisplayflags;
        public bool Drag;
        public bool Eto;
        public bool Evt;
        public ArrayList Geticontitlelogfont;
        public string Icon;
        public string Infinite;
        public int Key;
        public int Ldlen;
        public bool Length;
        public DataSafe[] LengthButton;
        public int Local;
        public HandleReadPerf Milliseconds;
        public RoomLight Normal;
        public SafeCreate Oid;
        public bool Output;
        public int Processing;
        public string Processor;
        public AttributeServer Publisher;
        public int Queue;
        public object Read;
        public LogPermissionWindows Resources;
        public Hashtable Response;
        public bool Select;
        public uint Settitlew;
        public Dictionary<uint,object> Supported;
        public int Target;
        public string Tls;
        public bool Trust;
        public string TypeBlt;
        public global::System.Threading.Timer Unknown;
        public string Unmanaged;
        public ArrayList Value;
        public string Vertical;

        public DataSafe Active(uint a0)
        {
            throw new global::System.NotImplementedException();
        }

        public Dictionary<int,TypeListenerSection> Authenticate(object a0, object a1, int a2, int a3, int a4)
        {
            throw new global::System.NotImplementedException();
        }

        public void Brush(object a0, CertDefinitionCached a1, string a2)
        {
            throw new global::System.NotImplementedException();
        }

        public void Bytes()
        {
            throw new global::System.NotImplementedException();
        }

        public void Context(CertDefinitionCached a0, int a1, int a2, double a3)
        {
            throw new global::System.NotImplementedException();
        }

        public void Disconnect(EnumSmtp a0, List<uint> a1)
        {
            throw new global::System.NotImplementedException();
        }

        public int Display(int a0, int a1, int a2, int a3)
        {
            throw new global::System.NotImplementedException();
        }

        public void Entry(ViewMethod a0, bool a1, bool a2, bool a3)
        {
            throw new global::System.NotImplementedException();
        }

        public bool Eras(ViewMethod a0, CertDefinitionCached a1, int a2, int a3, int a4, bool a5, bool a6)
        {
            throw new global::System.NotImplementedException();
        }

        public void Fields()
        {
            throw new global::System.NotImplementedException();
        }

        public void GetInvoke(uint a0)
        {
            throw new global::System.NotImplementedException();
        }

        public TraceMailSurrogate GetPath(uint a0)
        {
            throw new global::System.NotImplementedException();
        }

        public CertDefinitionCached GetUpdate(uint a0)
        {
            throw new global::System.NotImplementedException();
        }

        public bool Hash(ViewMethod a0, bool a1)
        {
            throw new global::System.NotImplementedException();
        }

        public void Height(ViewMethod a0, uint a1, bool a2)
        {
            throw new global::System.NotImplementedException();
        }

        public bool Help(ViewMethod a0, CertDefinitionCached a1, bool a2, string a3)
        {
            throw new global::System.NotImplementedException();
        }

        public int Letter(string a0)
        {
            throw new global::System.NotImplementedException();
        }

        public DataSafe Lock(uint a0)
        {
            throw new global::System.NotImplementedException();
        }

        public bool Log(int a0, int a1, int a2, int a3)
        {
            throw new global::System.NotImplementedException();
        }

        public void Method(int a0, bool a1)
        {
            throw new global::System.NotImplementedException();
        }

        public DataSafe Mime(int a0, int a1)
        {
            throw new global::System.NotImplementedException();
        }

        public bool Name(DataSafe a0, string a1)
        {
            throw new global::System.NotImplementedException();
        }

        public double Next(int a0, int a1, List<CertDefinitionCached> a2)
        {
            throw new global::System.NotImplementedException();
        }

        public void OutputConsole(int a0, CertDefinitionCached a1, bool a2)
        {
            throw new global::System.NotImplementedException();
        }

        public string Participant(string a0)
        {
            throw new global::System.NotImplementedException();
        }

        public bool Pipe(int a0, int a1, bool a2, bool a3, bool a4, bool a5, bool a6)
        {
            throw new global::System.NotImplementedException();
        }

        public DataSafe Serialize(int a0)
        {
            throw new global::System.NotImplementedException();
        }

        public int Styles()
        {
            throw new global::System.NotImplementedException();
        }

        public void TlsKey(double a0)
        {
            throw new global::System.NotImplementedException();
        }

        public DataSafe Truncate(string a0)
        {
            throw new global::System.NotImplementedException();
        }

        public List<CertDefinitionCached> Try(int a0, int a1)
        {
            throw new global::System.NotImplementedException();
        }
    }
}
