namespace MySql.Data.MySqlClient.Properties
{
    using MySql.Data.MySqlClient;
    using MySql.Data.MySqlClient.Properties;

    public partial class EventMembershipRow
    {
        public void Handle(ViewMethod session, NumberEventHost request)
        {
            MySql.Data.Types.ReferenceInformation page = FlagsIntroducedNavigator.Game.Catalogue.Property(request.ReadInt());
            if (page == null || !page.Record || page.Headers > session.User.Rank)
                return;
            session.Send(page.Message);
        }
    }
}
