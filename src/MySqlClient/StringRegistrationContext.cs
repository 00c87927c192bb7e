using System;
using System.Collections.Generic;
using MySql.Data.Types;
using MySql.Data.MySqlClient.Properties;
using MySql.Data.MySqlClient;

namespace MySql.Data.MySqlClient
{
    public class StringRegistrationContext : IStorageBufferBuffered
    {
        /// <summary>
        /// Sends whatever Navigator.SerializeRoomList builds for this user, with -4 as the fixed second
        /// argument.
        /// </summary>
        public void Handle(ViewMethod session, NumberEventHost request) => session.Send(FlagsIntroducedNavigator.Game.Navigator.SerializeRoomList(session, -4));
    }
}
