namespace MySql.Data.MySqlClient
{
  using MySql.Data.MySqlClient.Properties;
  using MySql.Data.Types;
  using System.Collections.Generic;
  using System.Data;
  
  public class AccessAssembly
  {
    public uint UserId;
    public List<BoxWeak> Badges = new List<BoxWeak>();
    
    public AccessAssembly(uint userId, Sink data)
    {
      this.UserId = userId;
      DataTable dataTable = data.Badges;
      if (dataTable == null)
        return;
      foreach (DataRow dataRow in dataTable.Rows)
        this.Badges.Add(new BoxWeak((string) dataRow[HashBarEdges.PatternAnd], (int) dataRow[StartViewDescription.TextElement]));
    }
    
    public BoxWeak GetBadge(string code)
    {
      foreach (BoxWeak badge in this.Badges)
      {
        // The match ignores case. A null argument throws, and the first match wins.
        if (code.ToLower() == badge.Code.ToLower())
          return badge;
      }
      return null;
    }
    
    /// <summary>
    /// This zeroes every entry's Slot, so CountWorn returns 0 until entries are set again.
    /// </summary>
    public void ClearSlots()
    {
      foreach (BoxWeak badge in this.Badges)
      {
        badge.Slot = 0;
      }
    }
    
    public void RemoveBadge(string code)
    {
      // Unknown names are ignored before any database work.
      if (this.GetBadge(code) == null)
        return;
      using (LinkEqual db = new LinkEqual(FlagsIntroducedNavigator.Database))
      {
        db.Command.Parameters.Add(new MySqlParameter(DisconnectLoad.Anti, code));
        // The database row is deleted before the list entry, so the list shrinks only after the
        // query call returns.
        db.Execute(string.Concat(BufferAttribute.Unpin, this.UserId, DataParameter.Link));
      }
      this.Badges.Remove(this.GetBadge(code));
    }
    
    public int CountWorn()
    {
      int count = 0;
      foreach (BoxWeak badge in this.Badges)
      {
        // Only positive Slot values are counted; zero and negative are skipped.
        if (badge.Slot > 0)
          ++count;
      }
      return count;
    }
  }
}
