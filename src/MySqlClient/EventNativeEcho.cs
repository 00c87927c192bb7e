namespace MySql.Data.MySqlClient
{
  using MySql.Data.MySqlClient.Properties;
  using MySql.Data.Types;
  using System.Collections.Generic;
  using System.Data;
  
  public class EventNativeEcho
  {
    public Dictionary<string, Data> Control;
    public uint Suspend;
    
    public EventNativeEcho(uint types, Sink count)
    {
      this.Suspend = types;
      this.Control = new Dictionary<string, Data>();
      DataTable dataTable = count.Key;
      if (dataTable == null)
        return;
      // Dictionary.Add throws on a duplicate key, so a repeated row aborts construction.
      foreach (DataRow dataRow in dataTable.Rows)
        this.Control.Add((string) dataRow[GuidSafeKey.ControlBox], new Data((string) dataRow[GuidSafeKey.ControlBox], (int) dataRow[StringObjectFilename.StoreGive], (int) dataRow[WindowsAttribute.Ncxbuttondown]));
    }
    
    public Data Add(string access)
    {
      if (!this.Control.ContainsKey(access))
        return null;
      return this.Control[access];
    }
    
    public bool Connection(string height)
    {
      // True only when the entry exists and its value is strictly greater than Category(); an
      // equal value fails.
      return this.Control.ContainsKey(height) && ((Data) this.Control[height]).System > FlagsIntroducedNavigator.UnixTime();
    }
  }
}
