using System;
using System.Text;

using MySql.Data.MySqlClient;
using MySql.Data.Types;

namespace MySql.Data.MySqlClient.Properties
{
	public class ModeMapped : IStorageBufferBuffered
	{
		public void Get(ViewMethod session, NumberEventHost message)
		{
			// Target id, then a 2-byte length prefix, then that many bytes of text.
			uint targetId = (uint)message.ReadInt();
			Encoding encoding = FlagsIntroducedNavigator.Encoding;
			int length = IconDocumentButton.Decode(message.ReadBytes(2));
			// Char 1 becomes a space, so the client's text can never hold that character.
			string text = FlagsIntroducedNavigator.FilterText(encoding.GetString(message.ReadBytes(length)).Replace(System.Convert.ToChar(1), ' '), false, false);

			PolicyServicesMapping senderList = session.User.Preference;
			// Check order sets which single code Row reports: 6, then 5, then 4.
			if (senderList == null)
			{
				return;
			}
			if (!senderList.GetOndataavailable(targetId, senderList.Not))
			{
				senderList.Row(6, targetId);
				return;
			}
			ViewMethod target = FlagsIntroducedNavigator.Game.Sessions.GetByUserId(targetId);
			if (target == null || target.User.Preference == null)
			{
				senderList.Row(5, targetId);
				return;
			}
			// Sender's own Format flag blocks sending.
			if (FlagsIntroducedNavigator.Game.Sessions.GetByUserId(senderList.Not).User.Format)
			{
				senderList.Row(4, targetId);
				return;
			}
			// Target's Format only triggers notice 3; the message is still delivered, since there
			// is no return.
			if (target.User.Format)
			{
				senderList.Row(3, targetId);
			}
			text = ActiveNamesItem.Filter(text);
			PolicyServicesMapping targetList = target.User.Preference;
			uint senderId = senderList.Not;
			EnumSmtp reply = new EnumSmtp(134u);
			// The recipient gets the sender's id, so it knows who wrote.
			reply.AppendBytes(WireNumber.Encode((int)senderId));
			reply.AppendRawText(text, FlagsIntroducedNavigator.Encoding);
			FlagsIntroducedNavigator.Game.Sessions.GetByUserId(targetList.Not).Send(reply);
		}

		public ModeMapped()
		{
		}
	}
}
