using System;

using MySql.Data.MySqlClient;
using MySql.Data.MySqlClient.Properties;

using System.Security.Cryptography;

namespace MySql.Data.Types
{
  public class MemberMethodsData
  {
    public Tab Create;
    public int Caption;
    public int Event;
    public int Write;
    public int Items;
    public string Cache;
    public string Part;
    public uint Range;

    public MemberMethodsData(int element, int lookup, string count, string width, Tab display, uint scheduler, int value, int view)
    {
      this.Caption = element;
      this.Event = lookup;
      this.Cache = count;
      this.Part = width;
      this.Create = display;
      this.Range = scheduler;
      this.Write = value;
      this.Items = view;
    }

    public AttributeServer Year()
    {
      if(this.Write >= 1)
        return new AttributeServer();

      return FlagsIntroducedNavigator.Game.Rooms.GetRoomData(Range);
    }
  }
}
