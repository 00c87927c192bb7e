using MySql.Data.MySqlClient;
using MySql.Data.Types;


namespace MySql.Data.MySqlClient
{
  public class LowerPermissionContext : IStorageBufferBuffered
  {
    
    public void Get(Properties.ViewMethod session, Properties.NumberEventHost request)
    {
    }
  }
}
