/*
 * Sends the prebuilt catalogue index message held in IndexMessages for the user's rank, without
 * reading the request.
 */
using MySql.Data.MySqlClient;
using MySql.Data.MySqlClient.Properties;

namespace MySql.Data.Types
{
    public class QuickButton : IStorageBufferBuffered
    {
        public void Handle(ViewMethod session, NumberEventHost request)
        {
            session.Send(FlagsIntroducedNavigator.Game.Catalogue.IndexMessages[session.User.Rank]);
        }
    }
}
