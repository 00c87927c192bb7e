using MySql.Data.MySqlClient.Properties;
using MySql.Data.Types;

namespace MySql.Data.MySqlClient
{
	public class SysChangedData : IStorageBufferBuffered
	{
		public void Handle(ViewMethod session, NumberEventHost request)
		{
			RightHandle room = session.User.GetRoom();
			if (room == null)
			{
				return;
			}
			DataSafe user = room.GetUnitByUserId(session.User.Id);
			// Moves are dropped unless the user is in the room and CanWalk allows it.
			if (user == null || !user.CanWalk)
			{
				return;
			}
			int x = request.ReadInt();
			int y = request.ReadInt();
			// A move to the position already held skips WalkTo.
			if (x != user.X || y != user.Y)
			{
				user.WalkTo(x, y);
			}
		}

		public SysChangedData()
		{
		}
	}
}
