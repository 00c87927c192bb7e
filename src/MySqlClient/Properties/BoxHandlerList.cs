namespace MySql.Data.MySqlClient.Properties
{
    public class BoxHandlerList : MySql.Data.Types.IStorageBufferBuffered
    {
        public void Get(ViewMethod bounds, NumberEventHost flow)
        {
            if (bounds.User.Provider != null)
            {
                bounds.Send(bounds.User.Provider.SerializePets());
            }
        }
    }
}
