using System;
using System.Collections.Generic;
using System.Text;
using System.Data.Common;
using Microsoft.Win32;
using MySql.Data.MySqlClient;
using MySql.Data.MySqlClient.Properties;

namespace MySql.Data.Types
{
  public class CopyBuffer : IStorageBufferBuffered
  {
    public void Handle(ViewMethod cmd, NumberEventHost reader)
    {
      reader.ReadInt();
      int length = IconDocumentButton.Decode(reader.ReadBytes(2));
      cmd.Send((FlagsIntroducedNavigator.Game).
        Navigator.SerializeSearch(FlagsIntroducedNavigator.Encoding.GetString(
        reader.ReadBytes(length)).Replace(System.Convert.ToChar(1), ' ')));
    }
  }
}
