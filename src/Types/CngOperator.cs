namespace MySql.Data.Types
{
  using MySql.Data.MySqlClient;
  using MySql.Data.MySqlClient.Properties;
  
  public class CngOperator : IStorageBufferBuffered
  {
    public void Handle(ViewMethod session, NumberEventHost request)
    {
      // The removal and the 320 reply happen only when this check passes for the session's id.
      if (!FlagsIntroducedNavigator.Game.Moderation.HasOpenTicket(session.User.Id))
        return;
      FlagsIntroducedNavigator.Game.Moderation.CloseTickets(session.User.Id);
      EnumSmtp message = new EnumSmtp(320U);
      session.Send(message);
    }
  }
}
