namespace MySql.Data.MySqlClient
{
  using MySql.Data.MySqlClient.Properties;
  using MySql.Data.Types;
  using System.Collections.Generic;
  using System.Data;
  using System.Runtime.CompilerServices;
  
  public class AccessAssembly
  {
    public uint Disable;
    public List<BoxWeak> Position = new List<BoxWeak>();
    
    public AccessAssembly(uint generic, Sink options)
    {
      this.Disable = generic;
      DataTable dataTable = options.Monitoring;
      if (dataTable == null)
        return;
      foreach (DataRow dataRow in dataTable.Rows)
        this.Position.Add(new BoxWeak((string) dataRow[HashBarEdges.PatternAnd], (int) dataRow[StartViewDescription.TextElement]));
    }
    
    public BoxWeak Get(string bits)
    {
      foreach (BoxWeak boxWeak in this.Position)
      {
        // The match ignores case. A null argument throws, and the first match wins.
        if (bits.ToLower() == boxWeak.Visual.ToLower())
          return boxWeak;
      }
      return null;
    }
    
    /// <summary>
    /// This zeroes every entry's Slot, so GetPaint returns 0 until entries are set again.
    /// </summary>
    public void Add()
    {
      foreach (BoxWeak boxWeak in this.Position)
      {
        boxWeak.Class = 0;
      }
    }
    
    public void Thread(string str)
    {
      // Unknown names are ignored before any database work.
      if (this.Get(str) == null)
        return;
      using (LinkEqual linkEqual = new LinkEqual(FlagsIntroducedNavigator.Database))
      {
        linkEqual.Command.Parameters.Add(new MySqlParameter(DisconnectLoad.Anti, str));
        // The database row is deleted before the list entry, so the list shrinks only after the
        // query call returns.
        linkEqual.Get(string.Concat(BufferAttribute.Unpin, this.Disable, DataParameter.Link));
      }
      this.Position.Remove(this.Get(str));
    }
    
    [SpecialName]
    public int GetPaint()
    {
      int num = 0;
      foreach (BoxWeak boxWeak in this.Position)
      {
        // Only positive Slot values are counted; zero and negative are skipped.
        if (boxWeak.Class > 0)
          ++num;
      }
      return num;
    }
  }
}
