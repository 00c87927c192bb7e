/*
 * Delivers a private message between messenger friends. Handle reads a target user id and a text
 * with a two-byte length prefix, then filters the text. It checks friendship, the target's online
 * session and the sender's mute, and then sends packet 134 with the sender id and text to the
 * target. Each failed check is reported back through the sender's messenger.
 */
using System;
using System.Text;

using MySql.Data.MySqlClient;
using MySql.Data.Types;

namespace MySql.Data.MySqlClient.Properties
{
	public class ModeMapped : IStorageBufferBuffered
	{
		public void Handle(ViewMethod session, NumberEventHost request)
		{
			uint targetId = (uint)request.ReadInt();
			Encoding encoding = FlagsIntroducedNavigator.Encoding;
			// The two bytes are decoded into the byte count of the text that follows.
			int length = IconDocumentButton.Decode(request.ReadBytes(2));
			string text = FlagsIntroducedNavigator.FilterText(encoding.GetString(request.ReadBytes(length)).Replace(System.Convert.ToChar(1), ' '), false, false);

			PolicyServicesMapping messenger = session.User.Messenger;
			// Check order sets which single code SendError reports: 6, then 5, then 4.
			if (messenger == null)
			{
				return;
			}
			if (!messenger.AreFriends(targetId, messenger.UserId))
			{
				messenger.SendError(6, targetId);
				return;
			}
			ViewMethod target = FlagsIntroducedNavigator.Game.Sessions.GetByUserId(targetId);
			if (target == null || target.User.Messenger == null)
			{
				messenger.SendError(5, targetId);
				return;
			}
			// Sender's own IsMuted flag blocks sending.
			if (FlagsIntroducedNavigator.Game.Sessions.GetByUserId(messenger.UserId).User.IsMuted)
			{
				messenger.SendError(4, targetId);
				return;
			}
			// Target's IsMuted only triggers notice 3; the message is still delivered, since there
			// is no return.
			if (target.User.IsMuted)
			{
				messenger.SendError(3, targetId);
			}
			text = ActiveNamesItem.Filter(text);
			PolicyServicesMapping targetMessenger = target.User.Messenger;
			uint senderId = messenger.UserId;
			EnumSmtp message = new EnumSmtp(134u);
			message.AppendBytes(WireNumber.Encode((int)senderId));
			message.AppendRawText(text, FlagsIntroducedNavigator.Encoding);
			// The target's session is looked up again by user id rather than reusing target.
			FlagsIntroducedNavigator.Game.Sessions.GetByUserId(targetMessenger.UserId).Send(message);
		}

		public ModeMapped()
		{
		}
	}
}
