/*
 * Answers a request for one room's data: reads a room id, looks it up and replies with packet 454,
 * which holds a zero followed by the serialized room.
 */
using MySql.Data.MySqlClient.Properties;
using MySql.Data.Types;

namespace MySql.Data.MySqlClient
{
	public class DictionaryMetadataTool : IStorageBufferBuffered
	{
		public void Handle(ViewMethod session, NumberEventHost request)
		{
			uint id = (uint)request.ReadInt();
			AttributeServer room = FlagsIntroducedNavigator.Game.Rooms.GetRoomData(id);
			// Unknown room ids get no reply at all.
			if (room == null)
			{
				return;
			}
			EnumSmtp reply = new EnumSmtp(454u);
			reply.AppendBytes(WireNumber.Encode(0));
			room.Serialize(reply, false);
			session.Send(reply);
		}

		public DictionaryMetadataTool()
		{
		}
	}
}
