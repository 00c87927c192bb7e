/*
 * Reads a page id, an item id and three length-prefixed strings in a fixed order, then passes them
 * all, with a true flag, to Catalogue.Instances.
 */
using System;
using System.Data;
using System.Text;
using MySql.Data.MySqlClient;
using MySql.Data.MySqlClient.Properties;
using MySql.Data.Types;

namespace MySql.Data.MySqlClient.Properties
{

    public class Setting : IStorageBufferBuffered
    {
        #region IStorageBufferBuffered Members

        public void Handle(ViewMethod session, NumberEventHost request)
        {
            // Reads must follow the wire order, page id then item id, since each read consumes
            // from the request.
            int pageId = request.ReadInt();

            string extraData;
            uint itemId;
            System.Text.Encoding encoding;
            int length;
            itemId = (uint)request.ReadInt();
            encoding = FlagsIntroducedNavigator.Encoding;
            // The first string is used raw, while the next two also pass through FilterText.
            length = IconDocumentButton.Decode(request.ReadBytes(2));
            // Each string is a two-byte length decoded by IconDocumentButton.Decode, followed by
            // that many bytes, with char 1 turned into a space.
            extraData = encoding.GetString(request.ReadBytes(length)).Replace(System.Convert.ToChar(1), ' ');
            string receiverName;
            encoding = FlagsIntroducedNavigator.Encoding;
            length = IconDocumentButton.Decode(request.ReadBytes(2));
            
            receiverName = FlagsIntroducedNavigator.FilterText(encoding.GetString(request.ReadBytes(length)).Replace(System.Convert.ToChar(1), ' '), false, false);
            string giftText;
            encoding = FlagsIntroducedNavigator.Encoding;
            length = IconDocumentButton.Decode(request.ReadBytes(2));
            
            giftText = FlagsIntroducedNavigator.FilterText(encoding.GetString(request.ReadBytes(length)).Replace(System.Convert.ToChar(1), ' '), false, false);
            // No reply is sent here; any result comes from Catalogue.Instances.
            FlagsIntroducedNavigator.Game.Catalogue.Instances(session, pageId, itemId, extraData, true, receiverName, giftText);
        }

        #endregion
    }
}
