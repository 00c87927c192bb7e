using MySql.Data.MySqlClient;
using MySql.Data.MySqlClient.Properties;

namespace MySql.Data.Types
{
    public class AccessHtml : IStorageBufferBuffered
    {
        #region IStorageBufferBuffered Members

        public void Handle(ViewMethod token, NumberEventHost time)
        {
            // Only users passing Layout are answered, with the entry for the read id.
            if (token.User.HasRight(CompressedAssemblyButton.Minute))
            {
                uint p = (uint) time.ReadInt();
                token.Send(FlagsIntroducedNavigator.Game.Moderation.SerializeUser(p));
            }
        }

        #endregion
    }
}
