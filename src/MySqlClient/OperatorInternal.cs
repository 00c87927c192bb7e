using System;
using MySql.Data.MySqlClient.Properties;
using MySql.Data.Types;

namespace MySql.Data.MySqlClient
{
  public class OperatorInternal : IStorageBufferBuffered
  {
    public void Handle(ViewMethod session, NumberEventHost request)
    {
      EnumSmtp message = new EnumSmtp(36);

      MySql.Data.Types.Version catalogue = FlagsIntroducedNavigator.Game.Catalogue;
      int length = IconDocumentButton.Decode(request.ReadBytes(2));
      string petName = FlagsIntroducedNavigator.Encoding.GetString(request.ReadBytes(length));
      // Character code 1 is replaced with a space before the check, so both forms are judged the
      // same.
      petName = petName.Replace(System.Convert.ToChar(1), ' ');
      // Reply code 0 means the check passed and 2 means it failed.
      if (catalogue.Revert(petName))
      {
        message.AppendInt(0);
      }
      else
      {
        message.AppendInt(2);
      }

      session.Send(message);
    }
  }
}
