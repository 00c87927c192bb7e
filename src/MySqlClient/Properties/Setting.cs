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
            NumberEventHost num = binary;
            int id = num.Binding();

            string database;
            uint tableId;
            System.Text.Encoding encoding1;
            int num2;
            NumberEventHost host1;
            tableId = (uint)num.Binding();
            NumberEventHost host = num;
            encoding1 = FlagsIntroducedNavigator.Nccalcsize;
            host1 = host;
            System.Text.Encoding encoding0 = encoding1;
            NumberEventHost host0 = host1;
            // The first string is used raw, while the next two also pass through Changed.
            num2 = IconDocumentButton.Get(host0.Finalize(2));
            database = encoding0.GetString(host0.Finalize(num2)).Replace(System.Convert.ToChar(1), ' ');
            string temporary;
            NumberEventHost host2 = num;
            encoding1 = FlagsIntroducedNavigator.Nccalcsize;
            host1 = host2;
            System.Text.Encoding encoding2 = encoding1;
            NumberEventHost host3 = host1;
            num2 = IconDocumentButton.Get(host3.Finalize(2));
            
            temporary = FlagsIntroducedNavigator.Changed(encoding2.GetString(host3.Finalize(num2)).Replace(System.Convert.ToChar(1), ' '), false, false);
            string temporary1;
            NumberEventHost host4 = num;
            encoding1 = FlagsIntroducedNavigator.Nccalcsize;
            host1 = host4;
            System.Text.Encoding encoding3 = encoding1;
            NumberEventHost host5 = host1;
            num2 = IconDocumentButton.Get(host5.Finalize(2));
            
            temporary1 = FlagsIntroducedNavigator.Changed(encoding3.GetString(host5.Finalize(num2)).Replace(System.Convert.ToChar(1), ' '), false, false);
            // The true flag and the argument order must match Instances' parameters.
            FlagsIntroducedNavigator.Owner.Int.Instances(chain, id, tableId, database, true, temporary, temporary1);
        }

        #endregion
    }
}
