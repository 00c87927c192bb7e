/*
 * Lets a user who holds a given right send an alert text to another user by id. The request is
 * read in a fixed order: the user id, a two-byte encoded length, and then that many bytes of text
 * in the server encoding.
 */
using System;
using System.Text;

namespace MySql.Data.MySqlClient.Properties
{
    public class StripHost : MySql.Data.Types.IStorageBufferBuffered
    {
        public void Handle(ViewMethod session, NumberEventHost request)
        {
            if (session.User.HasRight(CompressedAssemblyButton.Minute))
            {
                uint userId = (uint)request.ReadInt();
                Encoding encoding = FlagsIntroducedNavigator.Encoding;
                int length = IconDocumentButton.Decode(request.ReadBytes(2));
                // Character code 1 is replaced with a space before the text is passed on.
                string text = encoding.GetString(request.ReadBytes(length)).Replace(Convert.ToChar(1), ' ');
                FlagsIntroducedNavigator.Game.Moderation.AlertUser(session, userId, text, false);
            }
        }
    }
}
