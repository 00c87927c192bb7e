namespace MySql.Data.MySqlClient
{
  using MySql.Data.MySqlClient.Properties;
  using MySql.Data.Types;
  using System.Collections.Generic;
  using System.Data;
  
  public class EventNativeEcho
  {
    public Dictionary<string, Data> Control;
    public uint UserId;
    
    public EventNativeEcho(uint userId, Sink data)
    {
      this.UserId = userId;
      this.Control = new Dictionary<string, Data>();
      DataTable dataTable = data.Subscriptions;
      if (dataTable == null)
        return;
      // Dictionary.Add throws on a duplicate key, so a repeated row aborts construction.
      foreach (DataRow dataRow in dataTable.Rows)
        this.Control.Add((string) dataRow[GuidSafeKey.ControlBox], new Data((string) dataRow[GuidSafeKey.ControlBox], (int) dataRow[StringObjectFilename.StoreGive], (int) dataRow[WindowsAttribute.Ncxbuttondown]));
    }
    
    public Data GetSubscription(string name)
    {
      if (!this.Control.ContainsKey(name))
        return null;
      return this.Control[name];
    }
    
    public bool Connection(string height)
    {
      // True only when the entry exists and its value is strictly greater than Category(); an
      // equal value fails.
      return this.Control.ContainsKey(height) && ((Data) this.Control[height]).System > FlagsIntroducedNavigator.UnixTime();
    }
  }
}
