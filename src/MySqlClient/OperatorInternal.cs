using System;
using MySql.Data.MySqlClient.Properties;
using MySql.Data.Types;

namespace MySql.Data.MySqlClient
{
  public class OperatorInternal : IStorageBufferBuffered
  {
    public void Get(ViewMethod session, NumberEventHost request)
    {
      EnumSmtp existingColors = new EnumSmtp(36);

      MySql.Data.Types.Version settings = FlagsIntroducedNavigator.Game.Int;
      int length = IconDocumentButton.Decode(request.Finalize(2));
      string hashPassword = FlagsIntroducedNavigator.Encoding.GetString(request.Finalize(length));
      // Character code 1 is replaced with a space before the check, so both forms are judged the
      // same.
      hashPassword = hashPassword.Replace(System.Convert.ToChar(1), ' ');
      // Reply code 0 means the check passed and 2 means it failed.
      if (settings.Revert(hashPassword))
      {
        existingColors.Remove(0);
      }
      else
      {
        existingColors.Remove(2);
      }

      session.Remove(existingColors);
    }
  }
}
