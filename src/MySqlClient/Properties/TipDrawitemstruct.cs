using MySql.Data.MySqlClient;

namespace MySql.Data.MySqlClient.Properties
{
  public class TipDrawitemstruct : IStorageBufferBuffered
  {
  }
}
