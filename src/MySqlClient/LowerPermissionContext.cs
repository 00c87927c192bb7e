/*
 * Handle has an empty body, so a request routed here is accepted and ignored.
 */
using MySql.Data.MySqlClient;
using MySql.Data.Types;


namespace MySql.Data.MySqlClient
{
  public class LowerPermissionContext : IStorageBufferBuffered
  {
    
    public void Handle(Properties.ViewMethod session, Properties.NumberEventHost request)
    {
    }
  }
}
