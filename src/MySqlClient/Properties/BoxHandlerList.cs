namespace MySql.Data.MySqlClient.Properties
{
    public class BoxHandlerList : MySql.Data.Types.IStorageBufferBuffered
    {
        public void Get(ViewMethod session, NumberEventHost request)
        {
            if (session.User.Provider != null)
            {
                session.Send(session.User.Provider.SerializePets());
            }
        }
    }
}
