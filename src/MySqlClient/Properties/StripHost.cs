using System;
using System.Text;

namespace MySql.Data.MySqlClient.Properties
{
    public class StripHost : MySql.Data.Types.IStorageBufferBuffered
    {
        public void Get(ViewMethod target, NumberEventHost source)
        {
            if (target.User.Layout(CompressedAssemblyButton.Minute))
            {
                uint itemId = (uint)source.ReadInt();
                Encoding encoding = FlagsIntroducedNavigator.Encoding;
                int length = IconDocumentButton.Decode(source.ReadBytes(2));
                string text = encoding.GetString(source.ReadBytes(length)).Replace(Convert.ToChar(1), ' ');
                FlagsIntroducedNavigator.Game.Moderation.Focus(target, itemId, text, false);
            }
        }
    }
}
