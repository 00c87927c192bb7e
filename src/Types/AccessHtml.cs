using MySql.Data.MySqlClient;
using MySql.Data.MySqlClient.Properties;

namespace MySql.Data.Types
{
    public class AccessHtml : IStorageBufferBuffered
    {
        #region IStorageBufferBuffered Members

        public void Handle(ViewMethod session, NumberEventHost request)
        {
            // Only users passing HasRight are answered, with the entry for the read id.
            if (session.User.HasRight(CompressedAssemblyButton.Minute))
            {
                uint userId = (uint) request.ReadInt();
                session.Send(FlagsIntroducedNavigator.Game.Moderation.SerializeUser(userId));
            }
        }

        #endregion
    }
}
