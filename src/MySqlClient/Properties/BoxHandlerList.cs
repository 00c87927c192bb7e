/*
 * When the TraceFromDrop behind bounds.Ignore has a Provider, Get passes that Provider's
 * NameTransparency result to bounds.Remove; otherwise it does nothing.
 */
namespace MySql.Data.MySqlClient.Properties
{
    public class BoxHandlerList : MySql.Data.Types.IStorageBufferBuffered
    {
        public void Get(ViewMethod bounds, NumberEventHost flow)
        {
            if (((MySql.Data.Types.TraceFromDrop)bounds.Ignore).Provider != null)
            {
                bounds.Remove(((MySql.Data.Types.TraceFromDrop)bounds.Ignore).Provider.NameTransparency());
            }
        }
    }
}
