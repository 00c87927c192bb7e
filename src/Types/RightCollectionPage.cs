namespace MySql.Data.Types
{
  using MySql.Data.MySqlClient;
  using MySql.Data.MySqlClient.Properties;
  using System;
  
  public class RightCollectionPage : IStorageBufferBuffered
  {
    public void Handle(ViewMethod name, NumberEventHost provider)
    {
      // Nothing is sent unless the session passes this rights check.
      if (!name.User.HasRight(CompressedAssemblyButton.Minute))
        return;
      uint dword = (uint) provider.ReadInt();
      // Character code 1 in the decoded text becomes a space before the text is passed on.
      FlagsIntroducedNavigator.Game.Moderation.AlertUser(name, dword, FlagsIntroducedNavigator.Encoding.GetString(provider.ReadBytes(IconDocumentButton.Decode(provider.ReadBytes(2)))).Replace(System.Convert.ToChar(1), ' '), true);
    }
  }
}
