namespace MySql.Data.MySqlClient
{
    using MySql.Data.MySqlClient;
    using MySql.Data.MySqlClient.Properties;
    using MySql.Data.Types;

    public partial class LibraryDiffieSession
    {
        // Ids of the inventory's messages (Clear sends 101 when
        // the inventory changed and the client should ask for it again).
        public const int RemovedMessage = 99;        // the id of an item that left the inventory
        public const int ChangedMessage = 101;

        /// <summary>
        /// An item comes into the inventory: a new row for it with insert, else its row (an item
        /// picked up from a room) becomes this user's, out of any room, with that state.
        /// </summary>
        public void AddItem(uint id, uint definitionId, string extraData, bool insert)
        {
            using (LinkEqual link = new LinkEqual(FlagsIntroducedNavigator.Database))
            {
                link.Command.Parameters.AddWithValue("@id", id);
                link.Command.Parameters.AddWithValue("@user", this.UserId);
                link.Command.Parameters.AddWithValue("@definition", definitionId);
                link.Command.Parameters.AddWithValue("@extra", extraData);
                link.Execute(insert
                    ? "INSERT INTO items (id, user_id, room_id, furniture_id, extra_data) VALUES (@id, @user, 0, @definition, @extra)"
                    : "UPDATE items SET user_id = @user, room_id = 0, extra_data = @extra WHERE id = @id");
            }
            lock (this.Items)
                this.Items.Add(new EffectsQuoter(id, definitionId, extraData));
        }

        /// <summary>
        /// The inventory changed; with send, the client hears it (101) and asks for the list again.
        /// </summary>
        public void NotifyChanged(bool send)
        {
            if (send)
                this.Session.Send(new EnumSmtp(ChangedMessage));
        }

        /// <summary>
        /// An item leaves the inventory; with notify (1) the client is told its id (99), with
        /// delete its row goes too.
        /// </summary>
        public void RemoveItem(uint id, uint notify, bool delete)
        {
            lock (this.Items)
                this.Items.RemoveAll(item => item.Id == id);
            if (delete)
            {
                using (LinkEqual link = new LinkEqual(FlagsIntroducedNavigator.Database))
                {
                    link.Command.Parameters.AddWithValue("@id", id);
                    link.Command.Parameters.AddWithValue("@user", this.UserId);
                    link.Execute("DELETE FROM items WHERE id = @id AND user_id = @user");
                }
            }
            if (notify == 1)
            {
                EnumSmtp removed = new EnumSmtp(RemovedMessage);
                removed.AppendInt((int) id);
                this.Session.Send(removed);
            }
        }

        /// <summary>
        /// A pet picked up from a room comes into the pet inventory (its row was saved out of the
        /// room by the caller); the client gets the new list (600).
        /// </summary>
        public void AddPet(DocinfoStackArray pet)
        {
            pet.RoomId = 0;
            lock (this.Pets.SyncRoot)
                this.Pets[pet.Id] = pet;
            this.Session.Send(this.SerializePets());
        }

        /// <summary>
        /// Reloads the items the user holds outside rooms; with send, the client gets the new list.
        /// </summary>
        public void LoadItems(LinkEqual link, bool send)
        {
            link.Command.Parameters.Clear();
            link.Command.Parameters.AddWithValue("@user_id", this.UserId);
            System.Data.DataTable table = link.GetTable("SELECT id, furniture_id, extra_data FROM items WHERE user_id = @user_id AND room_id = 0 ORDER BY id");
            lock (this.Items)
            {
                this.Items.Clear();
                foreach (System.Data.DataRow row in table.Rows)
                    // An item whose definition is unknown is left out of the inventory, as out of a room.
                    if (FlagsIntroducedNavigator.Game.Definitions.GetDefinition((uint) row[1]) != null)
                        this.Items.Add(new EffectsQuoter((uint) row[0], (uint) row[1], (string) row[2]));
            }
            if (send)
                FlagsIntroducedNavigator.Game.Sessions.GetByUserId(this.UserId).Send(this.SerializeItems());
        }
    }
}
