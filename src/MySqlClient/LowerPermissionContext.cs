using MySql.Data.MySqlClient;


namespace MySql.Data.MySqlClient
{
  public class LowerPermissionContext : IStorageBufferBuffered
  {
    
    public void Get(Properties.ViewMethod task, Properties.NumberEventHost cookie)
    {
    }
  }
}
