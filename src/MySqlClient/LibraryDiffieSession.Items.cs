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

        public void GetSet(DocinfoStackArray pet)
        {
            throw new global::System.NotImplementedException();
        }

        public void Base(LinkEqual link, bool send)
        {
            throw new global::System.NotImplementedException();
        }
    }
}
