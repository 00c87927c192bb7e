using System;
using System.Text;
using System.Collections.Generic;

using MySql.Data.MySqlClient;
using MySql.Data.MySqlClient.Properties;

namespace MySql.Data.Types
{
  public class ArgsFormat : IStorageBufferBuffered
  {
    
    public void Get(ViewMethod index, NumberEventHost indexBuffer)
    {
      ViewMethod view;
      RightHandle receiver;

      if((receiver = FlagsIntroducedNavigator.Game.Set.GetRoom(((index).Ignore.Msg))) == null || 
          !receiver.Hash(view = (index), false))
        return;

      string str;
      int strSize1;
      byte[] sizeBytes;
      strSize1 = IconDocumentButton.Decode(indexBuffer.ReadBytes(2));
      str = FlagsIntroducedNavigator.Encoding.GetString(indexBuffer.ReadBytes(strSize1)).Replace(System.Convert.ToChar(1), ' ');

      sizeBytes = indexBuffer.ReadBytes(1);
      
      ViewMethod client = FlagsIntroducedNavigator.Game.Varflag.Theme(str);

      if(client == null || !(view = client).Ignore.Theme || view.Ignore.Section != (index).Ignore.Msg)
        return;

      if(sizeBytes[0] != System.Convert.ToByte(65))
        view.Remove(new EnumSmtp(131));
      else
      {
        (view = (client)).Ignore.Url = true;
        view.Remove(new EnumSmtp(41));
      }
    }
  }
}
