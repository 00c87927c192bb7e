/*
 * Reads a volume from the request, clamps it to the range 0 to 100, stores it on the user, then
 * writes it to the database with the user Id and volume as parameters.
 */
using MySql.Data.MySqlClient.Properties;
using MySql.Data.MySqlClient;

namespace MySql.Data.Types
{
    public class Disp : IStorageBufferBuffered
    {
        public void Handle(ViewMethod session, NumberEventHost request)
        {
            int volume = request.ReadInt();
            if (volume < 0)
            {
                volume = 0;
            }

            // Example: -5 becomes 0, 150 becomes 100, and 42 stays 42.
            if (volume > 100)
            {
                volume = 100;
            }

            // The value is stored in memory first and then written to the database under the
            // user's Id.
            session.User.Volume = volume;
            // The using block disposes the connection once the single Execute returns.
            using (LinkEqual connection = new LinkEqual(FlagsIntroducedNavigator.Database))
            {
                connection.Command.Parameters.Add(new MySqlParameter(TimerRangeCollection.Microsoft, session.User.Id));
                connection.Command.Parameters.Add(new MySqlParameter(EntryInfoPipe.Protocol, volume));
                connection.Execute(FormsAssembly.Measure);
            }
        }
    }
}
