/*
 * Sends the user's serialized inventory pets back to the same session, and sends nothing when the
 * user has no inventory.
 */
namespace MySql.Data.MySqlClient.Properties
{
    public class BoxHandlerList : MySql.Data.Types.IStorageBufferBuffered
    {
        public void Handle(ViewMethod session, NumberEventHost request)
        {
            if (session.User.Inventory != null)
            {
                session.Send(session.User.Inventory.SerializePets());
            }
        }
    }
}
