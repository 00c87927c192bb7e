/*
 * Handle has an empty body, so these requests are taken and dropped.
 */
using MySql.Data.MySqlClient;
using MySql.Data.Types;

namespace MySql.Data.MySqlClient.Properties
{
  public class EnumeratorFree : IStorageBufferBuffered
  {
    
    public void Handle(ViewMethod session, NumberEventHost request)
    {
    }
  }
}
