using MySql.Data.MySqlClient;
using MySql.Data.Types;

namespace MySql.Data.MySqlClient.Properties
{
  public class TipDrawitemstruct : IStorageBufferBuffered
  {
    public void Get(ViewMethod session, NumberEventHost message)
    {
      throw new global::System.NotImplementedException();
    }
  }
}
