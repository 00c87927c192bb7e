namespace MySql.Data.Types
{
  using MySql.Data.MySqlClient;
  using MySql.Data.MySqlClient.Properties;
  
  public class CngOperator : IStorageBufferBuffered
  {
    public void Handle(ViewMethod value, NumberEventHost timeouts)
    {
      // The removal and the 320 reply happen only when this check passes for the session's id.
      if (!FlagsIntroducedNavigator.Game.Moderation.HasOpenTicket(value.User.Id))
        return;
      FlagsIntroducedNavigator.Game.Moderation.CloseTickets(value.User.Id);
      EnumSmtp enumSmtp = new EnumSmtp(320U);
      value.Send(enumSmtp);
    }
  }
}
