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
            DataRow row = data.UserRow;
            this.Data = data;
            this.Session = session;
            this.Id = (uint) row[TerminatorSafe.Upgrade];
            this.UserName = (string) row[IndexedBehaviorMember.OverflowData];
            this.Rank = (uint) row["rank"];
            this.Credits = (int) row["credits"];
            this.ActivityPoints = (int) row["activity_points"];
            this.Look = (string) row["look"];
            this.Gender = (string) row["gender"];
            this.Motto = (string) row["motto"];
            this.IsMuted = row["muted"].ToString() == ToolTray.Isolation;
            this.IsVip = row["vip"].ToString() == ToolTray.Isolation;
            this.Volume = (int) row["volume"];
            this.Respect = (int) row["respect"];
            this.RespectGiven = (int) row["respect_given"];
            this.DailyRespectPoints = (int) row["daily_respect_points"];
            this.DailyPetRespectPoints = (int) row["daily_pet_respect_points"];
            this.AchievementScore = (int) row["achievement_score"];
            this.QuestId = (uint) row["quest_id"];
            this.QuestProgress = (int) row["quest_progress"];
            this.LastPaymentTime = FlagsIntroducedNavigator.UnixTime();
            this.FavouriteRoomIds = Ids(data.FavouriteRooms);
            this.IgnoredUserIds = Ids(data.IgnoredUsers);
            this.CompletedQuestIds = Ids(data.CompletedQuests);
            FlagsIntroducedNavigator.Game.Quests.Counts(this);
            this.VotedRoomIds = new List<uint>();
            this.Achievements = new Dictionary<uint, int>();
            foreach (DataRow achievement in data.Achievements.Rows)
                this.Achievements[(uint) achievement[0]] = (int) achievement[1];
            this.Tags = new List<string>();
            foreach (DataRow tag in data.Tags.Rows)
                this.Tags.Add((string) tag[0]);
            this.OwnedRooms = new List<AttributeServer>();
            foreach (DataRow room in data.Rooms.Rows)
                this.OwnedRooms.Add(FlagsIntroducedNavigator.Game.Rooms.GetRoomData((uint) room[TerminatorSafe.Upgrade], room));
            this.Badges = new AccessAssembly(this.Id, data);
            this.Subscriptions = new EventNativeEcho(this.Id, data);
            this.Effects = new SingleConverterBypass { Session = session, UserId = this.Id, Effects = new List<FromGetEvent>() };
            foreach (DataRow effect in data.Effects.Rows)
                this.Effects.Effects.Add(new FromGetEvent { EffectId = (int) effect[0], Duration = (int) effect[1], IsActivated = effect[2].ToString() == ToolTray.Isolation, ActivatedTime = (double) effect[3] });
            this.Messenger = new PolicyServicesMapping(this.Id) { HideOnline = row["hide_online"].ToString() == ToolTray.Isolation };
            foreach (DataRow friend in data.Friends.Rows)
            {
                RefreshWrapper entry = new RefreshWrapper((uint) friend[0], (string) friend[1], (string) friend[2], (string) friend[3], (string) friend[4]);
                this.Messenger.Friends[entry.UserId] = entry;
            }
            foreach (DataRow request in data.FriendRequests.Rows)
                this.Messenger.Requests[(uint) request[0]] = new ForEnvironment((uint) request[0], (string) request[1], (string) request[2]);
            this.Inventory = new LibraryDiffieSession { UserId = this.Id, Session = session, Pets = new Hashtable(), Authenticating = new Hashtable(), Items = new List<EffectsQuoter>(), Server = new List<uint>() };
            foreach (DataRow pet in data.Pets.Rows)
            {
                DocinfoStackArray entry = FlagsIntroducedNavigator.Game.Catalogue.Expression(pet);
                this.Inventory.Pets[entry.Id] = entry;
            }
            this.Inventory.Load();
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
