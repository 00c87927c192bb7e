/*
 * Keeps references to the server's subsystems as public fields and handles shutdown and settings
 * loading. Stop drops the Matching task reference and opens a connection from
 * FlagsIntroducedNavigator.Database to run the stop statements through RunStopQueries. It then
 * switches off Rewards and nulls most of the subsystem fields. LoadSettings reads one row from the
 * LinkEqual it is given and copies its columns into static fields of CancellationType, so callers
 * see the loaded values through that class rather than through this instance.
 */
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
    /// Holds the server's shared state; Stop tears it down and LoadSettings loads settings from a
    /// single metadata row.
    /// </summary>
    public class MagelistdrawparamsConverterControl
    {
        /// <summary>
        /// Stop clears some of these fields, while NavigatorCache, Moderation, Page, Value, Quests,
        /// Bots and Achievements keep their references after it runs.
        /// </summary>
        public Key NavigatorCache;
        public CompilerData Moderation;
        public MutablesResource Invalid;
        public ComponentsArgsEvent Help;
        public ParametersPlayGrip Sessions;
        public TrackEntryMask Rewards;
        public HandleTemplate Page;
        public ManagerErrorNmlvfinditem Bans;
        public MySql.Data.Types.Convert Definitions;
        public DescriptionAccessResource Value;
        public MySql.Data.Types.Version Catalogue;
        public MySql.Data.MySqlClient.First Rooms;
        public DropCellCode Quests;
        public ExcludeOperationDirectory Bots;
        public ResourceTrademark Ranks;
        public NmlistviewType Achievements;
        public ComboPreference Navigator;
        public Task Matching;

        /// <summary>
        /// Runs four statements in turn on the caller's connection. A throw from any Execute skips
        /// the statements after it, and the connection is left open because the caller owns it.
        /// </summary>
        public void RunStopQueries(LinkEqual db)
        {
            // The message is only printed when BarElement.Quiet is false.
            string message = HandleTemplate.GetText(ComparerFiles.Oem);
            if (!BarElement.Quiet)
            {
                Console.WriteLine(message);
            }
            db.Execute(MappingHttp.CurrentNone);
            db.Execute(Server.NetDeclaration);
            db.Execute(FileAce.CertFile);
            // The fourth statement's text is built by concatenation, so the integer 13800 and the
            // UnixTime() result are turned into decimal text where they are joined with the
            // surrounding constants.
            db.Execute(PropertyDescriptionField.Idigitsubstitution + ParserInternal.Blue + 13800 + ResOnlyHandler.Pin + HttpContext.DirectoryType + FlagsIntroducedNavigator.UnixTime() + Horizontal.Handles);
        }

        public void Stop()
        {
            // Only the reference is dropped; nothing here waits for or cancels the task.
            if (this.Matching != null)
                this.Matching = null;
            // The using block disposes the connection even if one of the RunStopQueries statements throws.
            using (LinkEqual db = new LinkEqual(FlagsIntroducedNavigator.Database))
            {
                this.RunStopQueries(db);
            }
            // SessionsByUserId is cleared through the local before the Sessions field itself is nulled
            // below, so the order matters.
            if (this.Sessions != null)
            {
                ParametersPlayGrip sessions = this.Sessions;
                if (sessions.SessionsByUserId != null)
                {
                    sessions.SessionsByUserId = null;
                }
            }
            // Rewards.IsRunning must be switched off before Rewards is released, or the flag can no longer
            // be reached.
            if (this.Rewards != null)
            {
                this.Rewards.IsRunning = false;
            }
            // These ten assignments run unconditionally, so a second call to Stop only reruns the
            // queries and assigns null again.
            this.Sessions = null;
            this.Bans = null;
            this.Ranks = null;
            this.Help = null;
            this.Catalogue = null;
            this.Navigator = null;
            this.Definitions = null;
            this.Rooms = null;
            this.Invalid = null;
            this.Rewards = null;
        }

        /// <summary>
        /// The row from GetRow is used without a null check, so a missing row makes the first
        /// indexer access throw NullReferenceException.
        /// </summary>
        public void LoadSettings(LinkEqual db)
        {
            string message = HandleTemplate.GetText(HttpInfo.Spec);
            if (!BarElement.Quiet)
            {
                Console.WriteLine(message);
            }
            DataRow row = db.GetRow(HandlerArgsUnion.KeySubset);
            // The (int) and (string) casts unbox or cast the stored column value directly, so a
            // column of another type, such as a long, throws InvalidCastException.
            CancellationType.Trimming = (int) row[GeneratorException.InfoStrong];
            // Replace swaps every occurrence of one constant text for another in the stored value
            // before it is kept.
            CancellationType.Image = ((string) row[MultipleSigned.Initialized]).Replace(EntryBlobHandler.StyleUser, SplitErrorEntry.PropertyType);
            CancellationType.Start = (int) row[EditingSslLog.PlatformEverything];
            CancellationType.Stats = (int) row[DataParam.Entities];
            CancellationType.Parent = (int) row[ComparerControlTable.NameLimit];
            // Each of these flags is true only when the column's text form equals
            // ToolTray.Isolation, so these comparisons work with any column type and need no cast.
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
