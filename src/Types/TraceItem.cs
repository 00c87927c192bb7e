using System;
using MySql.Data.MySqlClient;

namespace MySql.Data.Types
{
  public class TraceItem : IStorageBufferBuffered
  {
    public void Handle(MySql.Data.MySqlClient.Properties.ViewMethod session, MySql.Data.MySqlClient.Properties.NumberEventHost request)
    {
      MySql.Data.MySqlClient.Properties.MagelistdrawparamsConverterControl magelistdrawparamsConverterControl = FlagsIntroducedNavigator.Game;
      // The reply is whatever ValueMatch.Index builds for this session with -5, sent back
      // unchanged.
      session.Send(magelistdrawparamsConverterControl.Navigator.SerializeRoomList(session, -5));
    }
  }
}
