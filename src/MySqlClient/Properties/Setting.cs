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

        /// <summary>
        /// Reads two integers and three length-prefixed strings in that fixed order, then hands all
        /// of them to Instances.
        /// </summary>
        public void Get(ViewMethod chain, NumberEventHost binary)
        {
            int id = binary.ReadInt();

            string database;
            uint tableId;
            System.Text.Encoding encoding1;
            int num2;
            tableId = (uint)binary.ReadInt();
            encoding1 = FlagsIntroducedNavigator.Encoding;
            // The first string is used raw, while the next two also pass through Changed.
            num2 = IconDocumentButton.Decode(binary.ReadBytes(2));
            database = encoding1.GetString(binary.ReadBytes(num2)).Replace(System.Convert.ToChar(1), ' ');
            string temporary;
            encoding1 = FlagsIntroducedNavigator.Encoding;
            num2 = IconDocumentButton.Decode(binary.ReadBytes(2));
            
            temporary = FlagsIntroducedNavigator.FilterText(encoding1.GetString(binary.ReadBytes(num2)).Replace(System.Convert.ToChar(1), ' '), false, false);
            string temporary1;
            encoding1 = FlagsIntroducedNavigator.Encoding;
            num2 = IconDocumentButton.Decode(binary.ReadBytes(2));
            
            temporary1 = FlagsIntroducedNavigator.FilterText(encoding1.GetString(binary.ReadBytes(num2)).Replace(System.Convert.ToChar(1), ' '), false, false);
            // The true flag and the argument order must match Instances' parameters.
            FlagsIntroducedNavigator.Game.Catalogue.Instances(chain, id, tableId, database, true, temporary, temporary1);
        }

        #endregion
    }
}
