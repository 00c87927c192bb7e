namespace MySql.Data.Types
{
    using MySql.Data.MySqlClient;
    using MySql.Data.MySqlClient.Properties;

    public partial class OverlappedDockingRow
    {
        /// <summary>
        /// Sends the user's avatar effects (460).
        /// </summary>
        public void Handle(ViewMethod session, NumberEventHost request)
        {
            session.Send(session.User.Effects.Serialize());
        }
    }
}
