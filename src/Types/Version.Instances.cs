namespace MySql.Data.Types
{
    using MySql.Data.MySqlClient;
    using MySql.Data.MySqlClient.Properties;
    using MySql.Data.Types;
    using System.Data;

    public partial class Version
    {
        /// <summary>
        /// Buys offer item of page for the session's user, or for the user named receiver when
        /// gift is set. The page must be enabled and within the buyer's rank. Without enough
        /// credits or activity points nothing changes and the client is told its balance again,
        /// unsaved. An offer named "pet" and a type number sells one pet of that type, with extra
        /// as name, race and color on three lines; any other offer puts its amount of items, with
        /// extra as their data, in the inventory. An owner online gets the new pet list (600), or
        /// its inventory reloaded and 101, which tells the client to ask for it again.
        /// </summary>
        public void Instances(ViewMethod session, int page, uint item, string extra, bool gift, string receiver, string message)
        {
            TraceFromDrop user = session.User;
            ReferenceInformation bounds = this.Property(page);
            if (bounds == null || !bounds.Record || bounds.Headers > user.Rank)
                return;
            RuntimeClockCipher offer = bounds.State(item);
            if (offer == null)
                return;
            if (user.Credits < offer.Credits || user.ActivityPoints < offer.Points)
            {
                user.UpdateCredits(false);
                if (offer.Points > 0)
                    user.UpdateActivityPoints(false, 0);
                return;
            }
            int type = 0;
            string[] pet = extra.Split('\n');
            bool isPet = offer.Name.StartsWith("pet") && int.TryParse(offer.Name.Substring(3), out type);
            if (isPet && (pet.Length < 3 || !this.Revert(pet[0])))
                return;
            using (LinkEqual link = new LinkEqual(FlagsIntroducedNavigator.Database))
            {
                uint owner = user.Id;
                if (gift)
                {
                    link.Command.Parameters.AddWithValue("@name", receiver);
                    DataRow row = link.GetRow("SELECT id FROM users WHERE username = @name");
                    if (row == null)
                        return;
                    owner = (uint) row[0];
                }
                if (offer.Credits > 0)
                {
                    user.Credits -= offer.Credits;
                    user.UpdateCredits(true);
                }
                if (offer.Points > 0)
                {
                    user.ActivityPoints -= offer.Points;
                    user.UpdateActivityPoints(true, -offer.Points);
                    link.Command.Parameters.AddWithValue("@points", user.ActivityPoints);
                    link.Command.Parameters.AddWithValue("@buyer", user.Id);
                    link.Execute("UPDATE users SET activity_points = @points WHERE id = @buyer");
                }
                link.Command.Parameters.AddWithValue("@user_id", owner);
                link.Command.Parameters.AddWithValue("@created_at", FlagsIntroducedNavigator.UnixTime());
                link.Command.Parameters.AddWithValue("@furniture_id", offer.Definition);
                link.Command.Parameters.AddWithValue("@extra_data", extra);
                ViewMethod target = FlagsIntroducedNavigator.Game.Sessions.GetByUserId(owner);
                if (isPet)
                {
                    link.Command.Parameters.AddWithValue("@pet_name", pet[0]);
                    link.Command.Parameters.AddWithValue("@pet_type", (uint) type);
                    link.Command.Parameters.AddWithValue("@pet_race", pet[1]);
                    link.Command.Parameters.AddWithValue("@pet_color", pet[2]);
                    link.Execute("INSERT INTO user_pets (user_id, name, type, race, color, created_at) VALUES (@user_id, @pet_name, @pet_type, @pet_race, @pet_color, @created_at)");
                    link.Command.Parameters.AddWithValue(Export.Lmem, (uint) link.Command.LastInsertedId);
                    DocinfoStackArray created = this.Expression(link.GetRow(ComrectArgsEvent.RequestMask));
                    if (target != null)
                    {
                        target.User.Inventory.Pets[created.Id] = created;
                        target.Send(target.User.Inventory.SerializePets());
                    }
                    return;
                }
                for (int i = 0; i < offer.Amount; i++)
                    link.Execute("INSERT INTO items (user_id, room_id, furniture_id, extra_data) VALUES (@user_id, 0, @furniture_id, @extra_data)");
                if (target != null)
                {
                    target.User.Inventory.Load();
                    target.Send(new EnumSmtp(101u));
                }
            }
        }
    }
}
