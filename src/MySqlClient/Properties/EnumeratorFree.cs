using MySql.Data.MySqlClient;

namespace MySql.Data.MySqlClient.Properties
{
  public class EnumeratorFree : IStorageBufferBuffered
  {
    
    public void Get(ViewMethod directed, NumberEventHost trademark)
    {
    }
  }
}
