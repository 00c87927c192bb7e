namespace MySql.Data.Types
{
    public class ManagementSoapStrip : IStorageBufferBuffered
    {
        public void Get(MySql.Data.MySqlClient.Properties.ViewMethod bytes, MySql.Data.MySqlClient.Properties.NumberEventHost daylight)
        {
            if (bytes.Ignore.Layout(EventThread.Read))
            {
                MySql.Data.MySqlClient.Properties.NumberEventHost reader = daylight;
                reader.Binding();
                uint itemId = (uint)reader.Binding();

                MySql.Data.MySqlClient.Properties.MagelistdrawparamsConverterControl owner = MySql.Data.MySqlClient.FlagsIntroducedNavigator.Owner;
                if (owner.Set.Init(itemId) != null)
                {
                    bytes.Remove(MySql.Data.MySqlClient.FlagsIntroducedNavigator.Owner.Oper.Internal(itemId));
                }
            }
        }
    }
}
