namespace MySql.Data.MySqlClient
{
    using MySql.Data.MySqlClient.Properties;

    public class CounterIndexerReference : ArrayInternalElement
    {
        public override void Compare(ViewMethod session, CertDefinitionCached item) { throw new global::System.NotImplementedException(); }
        public override void Base(ViewMethod session, CertDefinitionCached item) { throw new global::System.NotImplementedException(); }
        public override void Cmd(ViewMethod session, CertDefinitionCached item, int request, bool rights) { throw new global::System.NotImplementedException(); }
    }
    public class IconEnum : ArrayInternalElement
    {
        public override void Compare(ViewMethod session, CertDefinitionCached item) { throw new global::System.NotImplementedException(); }
        public override void Base(ViewMethod session, CertDefinitionCached item) { throw new global::System.NotImplementedException(); }
        public override void Cmd(ViewMethod session, CertDefinitionCached item, int request, bool rights) { throw new global::System.NotImplementedException(); }
    }
    public class MinmaxinfoGridContainer : ArrayInternalElement
    {
        public override void Compare(ViewMethod session, CertDefinitionCached item) { throw new global::System.NotImplementedException(); }
        public override void Base(ViewMethod session, CertDefinitionCached item) { throw new global::System.NotImplementedException(); }
        public override void Cmd(ViewMethod session, CertDefinitionCached item, int request, bool rights) { throw new global::System.NotImplementedException(); }
    }
    public class LayoutGrid : ArrayInternalElement
    {
        public override void Compare(ViewMethod session, CertDefinitionCached item) { throw new global::System.NotImplementedException(); }
        public override void Base(ViewMethod session, CertDefinitionCached item) { throw new global::System.NotImplementedException(); }
        public override void Cmd(ViewMethod session, CertDefinitionCached item, int request, bool rights) { throw new global::System.NotImplementedException(); }
    }
    public class SystemManagerShowing : ArrayInternalElement
    {
        public override void Compare(ViewMethod session, CertDefinitionCached item) { throw new global::System.NotImplementedException(); }
        public override void Base(ViewMethod session, CertDefinitionCached item) { throw new global::System.NotImplementedException(); }
        public override void Cmd(ViewMethod session, CertDefinitionCached item, int request, bool rights) { throw new global::System.NotImplementedException(); }
    }
    public class VersionSehServer : ArrayInternalElement
    {
        public override void Compare(ViewMethod session, CertDefinitionCached item) { throw new global::System.NotImplementedException(); }
        public override void Base(ViewMethod session, CertDefinitionCached item) { throw new global::System.NotImplementedException(); }
        public override void Cmd(ViewMethod session, CertDefinitionCached item, int request, bool rights) { throw new global::System.NotImplementedException(); }
    }
    public class AttributeCom : ArrayInternalElement
    {
        public override void Compare(ViewMethod session, CertDefinitionCached item) { throw new global::System.NotImplementedException(); }
        public override void Base(ViewMethod session, CertDefinitionCached item) { throw new global::System.NotImplementedException(); }
        public override void Cmd(ViewMethod session, CertDefinitionCached item, int request, bool rights) { throw new global::System.NotImplementedException(); }
    }
    public class GripPara : ArrayInternalElement
    {
        public override void Compare(ViewMethod session, CertDefinitionCached item) { throw new global::System.NotImplementedException(); }
        public override void Base(ViewMethod session, CertDefinitionCached item) { throw new global::System.NotImplementedException(); }
        public override void Cmd(ViewMethod session, CertDefinitionCached item, int request, bool rights) { throw new global::System.NotImplementedException(); }
    }
    public class ParametersDirectionCell : ArrayInternalElement
    {
        public override void Compare(ViewMethod session, CertDefinitionCached item) { throw new global::System.NotImplementedException(); }
        public override void Base(ViewMethod session, CertDefinitionCached item) { throw new global::System.NotImplementedException(); }
        public override void Cmd(ViewMethod session, CertDefinitionCached item, int request, bool rights) { throw new global::System.NotImplementedException(); }
    }
    public class Internal : ArrayInternalElement
    {
        public override void Compare(ViewMethod session, CertDefinitionCached item) { throw new global::System.NotImplementedException(); }
        public override void Base(ViewMethod session, CertDefinitionCached item) { throw new global::System.NotImplementedException(); }
        public override void Cmd(ViewMethod session, CertDefinitionCached item, int request, bool rights) { throw new global::System.NotImplementedException(); }
    }
    public class AccessibleWrapperCng : ArrayInternalElement
    {
        public AccessibleWrapperCng(int name) { }
        public override void Compare(ViewMethod session, CertDefinitionCached item) { throw new global::System.NotImplementedException(); }
        public override void Base(ViewMethod session, CertDefinitionCached item) { throw new global::System.NotImplementedException(); }
        public override void Cmd(ViewMethod session, CertDefinitionCached item, int request, bool rights) { throw new global::System.NotImplementedException(); }
    }
}
