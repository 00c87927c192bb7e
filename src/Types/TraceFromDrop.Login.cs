namespace MySql.Data.Types
{
    using MySql.Data.MySqlClient;
    using MySql.Data.MySqlClient.Properties;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;

    public partial class TraceFromDrop
    {
        /// <summary>
        /// The user of a session, built from the rows the ticket login loaded.
        /// </summary>
        public TraceFromDrop(Sink data, ViewMethod session)
        {
            DataRow row = data.Accept;
            this.Rows = data;
            this.Multi = session;
            this.Captureblt = (uint) row[TerminatorSafe.Upgrade];
            this.NameValue = (string) row[IndexedBehaviorMember.OverflowData];
            this.Today = (uint) row["rank"];
            this.Online = (int) row["credits"];
            this.Title = (int) row["activity_points"];
            this.Rdm = (string) row["look"];
            this.Value = (string) row["gender"];
            this.Process = (string) row["motto"];
            this.Format = row["muted"].ToString() == ToolTray.Isolation;
            this.Upload = row["vip"].ToString() == ToolTray.Isolation;
            this.Cor = (int) row["volume"];
            this.Box = (int) row["respect"];
            this.DescrDomain = (int) row["respect_given"];
            this.Store = (int) row["daily_respect_points"];
            this.Version = (int) row["daily_pet_respect_points"];
            this.Dfcs = (int) row["achievement_score"];
            this.Handle = (uint) row["quest_id"];
            this.Failed = (int) row["quest_progress"];
            this.Top = FlagsIntroducedNavigator.UnixTime();
            this.Unregister = Ids(data.Protect);
            this.Supported = Ids(data.Cms);
            this.NameChar = Ids(data.Olemisc);
            FlagsIntroducedNavigator.Game.Quests.Counts(this);
            this.Rgbinit = new List<uint>();
            this.Descr = new Dictionary<uint, int>();
            foreach (DataRow achievement in data.Service.Rows)
                this.Descr[(uint) achievement[0]] = (int) achievement[1];
            this.Field = new List<string>();
            foreach (DataRow tag in data.Microsoft.Rows)
                this.Field.Add((string) tag[0]);
            this.Body = new List<AttributeServer>();
            foreach (DataRow room in data.Default.Rows)
                this.Body.Add(FlagsIntroducedNavigator.Game.Rooms.GetRoomData((uint) room[TerminatorSafe.Upgrade], room));
            this.Size = new AccessAssembly(this.Captureblt, data);
            this.Button = new EventNativeEcho(this.Captureblt, data);
            this.Text = new SingleConverterBypass { Session = session, UserId = this.Captureblt, Effects = new List<FromGetEvent>() };
            foreach (DataRow effect in data.Fired.Rows)
                this.Text.Effects.Add(new FromGetEvent { EffectId = (int) effect[0], Duration = (int) effect[1], IsActivated = effect[2].ToString() == ToolTray.Isolation, ActivatedTime = (double) effect[3] });
            this.Preference = new PolicyServicesMapping(this.Captureblt) { Allow = row["hide_online"].ToString() == ToolTray.Isolation };
            foreach (DataRow friend in data.Source.Rows)
            {
                RefreshWrapper entry = new RefreshWrapper((uint) friend[0], (string) friend[1], (string) friend[2], (string) friend[3], (string) friend[4]);
                this.Preference.Unbound[entry.Item] = entry;
            }
            foreach (DataRow request in data.Nullable.Rows)
                this.Preference.Timeout[(uint) request[0]] = new ForEnvironment((uint) request[0], (string) request[1], (string) request[2]);
            this.Provider = new LibraryDiffieSession { UserId = this.Captureblt, Session = session, Pets = new Hashtable(), Authenticating = new Hashtable(), Items = new List<EffectsQuoter>(), Server = new List<uint>() };
            foreach (DataRow pet in data.Mem.Rows)
            {
                DocinfoStackArray entry = FlagsIntroducedNavigator.Game.Catalogue.Expression(pet);
                this.Provider.Pets[entry.Id] = entry;
            }
            this.Provider.Load();
        }

        private static List<uint> Ids(DataTable table)
        {
            List<uint> ids = new List<uint>();
            foreach (DataRow row in table.Rows)
                ids.Add((uint) row[0]);
            return ids;
        }
    }
}
