namespace MySql.Data.Types
{
  using MySql.Data.MySqlClient;
  using MySql.Data.MySqlClient.Properties;
  using System;
  
  public class RightCollectionPage : IStorageBufferBuffered
  {
    public void Handle(ViewMethod session, NumberEventHost request)
    {
      // Nothing is sent unless the session passes this rights check.
      if (!session.User.HasRight(CompressedAssemblyButton.Minute))
        return;
      uint userId = (uint) request.ReadInt();
      // Character code 1 in the decoded text becomes a space before the text is passed on.
      FlagsIntroducedNavigator.Game.Moderation.AlertUser(session, userId, FlagsIntroducedNavigator.Encoding.GetString(request.ReadBytes(IconDocumentButton.Decode(request.ReadBytes(2)))).Replace(System.Convert.ToChar(1), ' '), true);
    }
  }
}
