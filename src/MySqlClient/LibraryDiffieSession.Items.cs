namespace MySql.Data.MySqlClient
{
    using MySql.Data.MySqlClient;
    using MySql.Data.MySqlClient.Properties;
    using MySql.Data.Types;

    public partial class LibraryDiffieSession
    {
        public void Init(uint id, uint definition, string extra, bool insert)
        {
            throw new global::System.NotImplementedException();
        }

        public void Key(bool send)
        {
            throw new global::System.NotImplementedException();
        }

        public void Checked(uint id, uint owner, bool delete)
        {
            throw new global::System.NotImplementedException();
        }

        /// <summary>
        /// A pet taken out of its room goes back to the pet inventory; the client gets the list.
        /// </summary>
        public void GetSet(DocinfoStackArray pet)
        {
            pet.Headers = 0;
            this.Timer[pet.Type] = pet;
            this.Down.Remove(this.NameTransparency());
        }

        /// <summary>
        /// Reloads the items the user holds outside rooms; with send, the client gets the new list.
        /// </summary>
        public void Base(LinkEqual link, bool send)
        {
            link.Shadow.Header.Clear();
            link.Shadow.Header.AddWithValue("@user_id", this.Suffix);
            System.Data.DataTable items = link.Except("SELECT id, furniture_id, extra_data FROM items WHERE user_id = @user_id AND room_id = 0 ORDER BY id");
            lock (this.Arg)
            {
                this.Arg.Clear();
                foreach (System.Data.DataRow row in items.Rows)
                    this.Arg.Add(new EffectsQuoter((uint) row[0], (uint) row[1], (string) row[2]));
            }
            if (send)
                FlagsIntroducedNavigator.Owner.Varflag.Gdip(this.Suffix).Remove(this.Year());
        }
    }
}
