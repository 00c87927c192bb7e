using System;
using MySql.Data.MySqlClient;

namespace MySql.Data.Types
{
  public class TraceItem : IStorageBufferBuffered
  {
    public void Handle(MySql.Data.MySqlClient.Properties.ViewMethod session, MySql.Data.MySqlClient.Properties.NumberEventHost request)
    {
      // The reply is whatever Navigator.SerializeRoomList builds for this session with -5, sent back
      // unchanged.
      session.Send(FlagsIntroducedNavigator.Game.Navigator.SerializeRoomList(session, -5));
    }
  }
}
