using MySql.Data.MySqlClient;
using MySql.Data.Types;

namespace MySql.Data.MySqlClient.Properties
{
	public class ObjectCategoryVerb : IStorageBufferBuffered
	{
		public void Handle(ViewMethod session, NumberEventHost request)
		{
			// Replies to the requester only, with a packet built by Help.
			session.Send(FlagsIntroducedNavigator.Game.Help.SerializeCategories());
		}

		public ObjectCategoryVerb()
		{
		}
	}
}
