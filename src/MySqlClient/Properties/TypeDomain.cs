using MySql.Data.MySqlClient;
using MySql.Data.MySqlClient.Properties;
using MySql.Data.Types;

namespace MySql.Data.MySqlClient.Properties
{
	public class TypeDomain : IStorageBufferBuffered
	{
		public void Handle(ViewMethod session, NumberEventHost request)
		{
			// A RoomId of 0 means the session is in no room, so there is nothing to re-enter.
			if (session.User.RoomId >= 1u)
			{
				FlagsIntroducedNavigator.Game.Rooms.GetRoom(session.User.RoomId).Leave(session, true, false, false);
			}
		}

		public TypeDomain()
		{
		}
	}
}
