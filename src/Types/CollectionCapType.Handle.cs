namespace MySql.Data.Types
{
    using MySql.Data.MySqlClient;
    using MySql.Data.MySqlClient.Properties;

    public partial class CollectionCapType
    {
        /// <summary>
        /// Sends the quest list (800).
        /// </summary>
        public void Handle(ViewMethod session, NumberEventHost request)
        {
            session.Send(FlagsIntroducedNavigator.Game.Quests.SerializeQuestList(session));
        }
    }
}
