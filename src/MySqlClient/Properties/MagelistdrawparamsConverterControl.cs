namespace MySql.Data.MySqlClient.Properties
{
    using MySql.Data.MySqlClient;
    using MySql.Data.Types;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Security.Cryptography;
    using System.Security.Cryptography.X509Certificates;
    using System.Threading.Tasks;

    /// <summary>
    /// Holds the server's shared state; Get tears it down and SizeCached loads settings from a
    /// single metadata row.
    /// </summary>
    public class MagelistdrawparamsConverterControl
    {
        public Key Sent;
        public CompilerData Oper;
        public MutablesResource Invalid;
        public ComponentsArgsEvent Net;
        public ParametersPlayGrip Varflag;
        public TrackEntryMask Descr;
        public HandleTemplate Page;
        public ManagerErrorNmlvfinditem List;
        public MySql.Data.Types.Convert Request;
        public DescriptionAccessResource Value;
        public MySql.Data.Types.Version Int;
        public MySql.Data.MySqlClient.First Set;
        public DropCellCode NetFlag;
        public ExcludeOperationDirectory Object;
        public ResourceTrademark Post;
        public NmlistviewType Tip;
        public ComboPreference ValueMatch;
        public Task Matching;

        public void Size(LinkEqual maximum)
        {
            // The message is only printed when BarElement.Blue is false.
            string mode = HandleTemplate.Operand(ComparerFiles.Oem);
            if (!BarElement.Blue)
            {
                Console.WriteLine(mode);
            }
            maximum.Execute(MappingHttp.CurrentNone);
            maximum.Execute(Server.NetDeclaration);
            maximum.Execute(FileAce.CertFile);
            // The fourth statement is built by concatenation, with the literal 13800 placed
            // between ParserInternal.Blue and ResOnlyHandler.Pin.
            maximum.Execute(PropertyDescriptionField.Idigitsubstitution + ParserInternal.Blue + 13800 + ResOnlyHandler.Pin + HttpContext.DirectoryType + FlagsIntroducedNavigator.UnixTime() + Horizontal.Handles);
        }

        public void Get()
        {
            // The task reference is only dropped, not cancelled or awaited.
            if (this.Matching != null)
                this.Matching = null;
            // The using block disposes the connection even if one of the Size statements throws.
            using (LinkEqual minimum = new LinkEqual(FlagsIntroducedNavigator.Database))
            {
                this.Size(minimum);
            }
            // SessionsByUserId is cleared through the local before the Varflag field itself is nulled
            // below, so the order matters.
            if (this.Varflag != null)
            {
                ParametersPlayGrip grip = this.Varflag;
                if (grip.SessionsByUserId != null)
                {
                    grip.SessionsByUserId = null;
                }
            }
            // Descr.Lib must be switched off before Descr is released, or the flag can no longer
            // be reached.
            if (this.Descr != null)
            {
                this.Descr.Lib = false;
            }
            this.Varflag = null;
            this.List = null;
            this.Post = null;
            this.Net = null;
            this.Int = null;
            this.ValueMatch = null;
            this.Request = null;
            this.Set = null;
            this.Invalid = null;
            this.Descr = null;
        }

        public void SizeCached(LinkEqual instance)
        {
            string mode = HandleTemplate.Operand(HttpInfo.Spec);
            if (!BarElement.Blue)
            {
                Console.WriteLine(mode);
            }
            // Every column read below must exist in this row; a missing column or a DBNull cell
            // throws on the casts.
            DataRow row = instance.GetRow(HandlerArgsUnion.KeySubset);
            CancellationType.Trimming = (int) row[GeneratorException.InfoStrong];
            // Image has every StyleUser occurrence replaced with PropertyType.
            CancellationType.Image = ((string) row[MultipleSigned.Initialized]).Replace(EntryBlobHandler.StyleUser, SplitErrorEntry.PropertyType);
            CancellationType.Start = (int) row[EditingSslLog.PlatformEverything];
            CancellationType.Stats = (int) row[DataParam.Entities];
            CancellationType.Parent = (int) row[ComparerControlTable.NameLimit];
            // These flags are true only when the column's text equals ToolTray.Isolation exactly;
            // any other value, including null, gives false.
            CancellationType.Val = row[Management.Graphics].ToString() == ToolTray.Isolation;
            CancellationType.Http = row[CallbackSorter.RidOptions].ToString() == ToolTray.Isolation;
            CancellationType.Changed = row[Smtp.Password].ToString() == ToolTray.Isolation;
            CancellationType.Type = row[HandleCanonicalizationType.Weight].ToString() == ToolTray.Isolation;
            CancellationType.Client = (string) row[TokenStackWin.Emit];
            CancellationType.Invalid = row[Wrapper.CannotData].ToString() == ToolTray.Isolation;
            CancellationType.Colors = row[MultitargetingResourceProvider.DescrChar].ToString() == ToolTray.Isolation;
        }
    }
}
