using System;
using System.Text;

using MySql.Data.MySqlClient;
using MySql.Data.MySqlClient.Properties;
using MySql.Data.Types;

namespace MySql.Data.MySqlClient
{
  public class Resource : IStorageBufferBuffered
  {
    public void Get(ViewMethod session, NumberEventHost request)
    {
      int index;
      string str;
      int strSize1;
      StringBuilder builder;
      LinkEqual linkState;
      RightHandle receiver;

      if(session.Ignore.Layout(CompressedAssemblyButton.Minute))
      {
        request.Binding();
        index = request.Binding();

        strSize1 = IconDocumentButton.Decode(request.Finalize(2));
        str = FlagsIntroducedNavigator.Encoding.GetString(request.Finalize(strSize1)).Replace(System.Convert.ToChar(1), ' ');

        Boolean valueBoolean;

        valueBoolean = !(index).Equals(3);

        if((receiver = FlagsIntroducedNavigator.Game.Set.GetRoom(session.Ignore.Msg)) != null && str.Length > 1)
        {
          builder = new StringBuilder();
          index = 0;

          DataSafe socket;

          for(int num = 0; num < receiver.LengthButton.Length; num++)
          {
            if((socket = receiver.LengthButton[num]) != null && socket.IndexNet == null)
            {
              socket.Font().Binary(str, 0);

              if(index > 0)
                builder.Append(SocketArgs.SelectedAuto);

              builder.Append(TypeReference.Cryptography + socket.Font().Ignore.Captureblt + StreamClass.End);
              index = index + 1;
            }
          }

          if(valueBoolean)
          {
            linkState = new LinkEqual(FlagsIntroducedNavigator.Database);
            try
            {
              linkState.Get(KeyEnumeratorItem.Fullrowselect + builder.ToString() + Frame.EndCmdid + index);
            }
            finally
            {
              if(linkState != null)
                linkState.Dispose();
            }
          }
        }
      }
    }
  }
}
