namespace MySql.Data.MySqlClient.Properties
{
    public class BoxHandlerList : MySql.Data.Types.IStorageBufferBuffered
    {
        public void Get(ViewMethod bounds, NumberEventHost flow)
        {
            if (bounds.Ignore.Provider != null)
            {
                bounds.Remove(bounds.Ignore.Provider.SerializePets());
            }
        }
    }
}
