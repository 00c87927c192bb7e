using System;
using System.Text;

using MySql.Data.MySqlClient;
using MySql.Data.MySqlClient.Properties;

namespace MySql.Data.Types
{
	public class SystemEntry : IStorageBufferBuffered
	{
		public void Handle(ViewMethod session, NumberEventHost request)
		{
			int pageId = request.ReadInt();
			uint itemId = (uint)request.ReadInt();
			Encoding encoding = FlagsIntroducedNavigator.Encoding;
			int length = IconDocumentButton.Decode(request.ReadBytes(2));
			// Same length-prefixed text format as private messages; char 1 becomes a space. No
			// extra filtering is applied before it goes to Catalogue.Instances.
			string extraData = encoding.GetString(request.ReadBytes(length)).Replace(System.Convert.ToChar(1), ' ');
			FlagsIntroducedNavigator.Game.Catalogue.Instances(session, pageId, itemId, extraData, false, ArgsEnumerator.Builder, ArgsEnumerator.Builder);
		}

		public SystemEntry()
		{
		}
	}
}
