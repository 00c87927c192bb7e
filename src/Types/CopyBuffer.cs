/*
 * Reads a length-prefixed search string and sends back the navigator's serialized results for it.
 * The request is parsed the same way as the name read in Entry.
 */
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
    public void Handle(ViewMethod session, NumberEventHost request)
    {
      // The leading int is skipped. The two decoded bytes give the string length, and any char 1
      // in the text becomes a space.
      request.ReadInt();
      int length = IconDocumentButton.Decode(request.ReadBytes(2));
      session.Send((FlagsIntroducedNavigator.Game).
        Navigator.SerializeSearch(FlagsIntroducedNavigator.Encoding.GetString(
        request.ReadBytes(length)).Replace(System.Convert.ToChar(1), ' ')));
    }
  }
}
