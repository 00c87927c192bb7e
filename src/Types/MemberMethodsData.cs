/*
 * Holds one entry with an id, parent id, caption, image, Tab, room id, category flag and ordering
 * number. GetRoomData resolves the entry's room through the game's room registry.
 */
using System;

using MySql.Data.MySqlClient;
using MySql.Data.MySqlClient.Properties;

using System.Security.Cryptography;

namespace MySql.Data.Types
{
  public class MemberMethodsData
  {
    public Tab Create;
    public int Id;
    public int ParentId;
    public int IsCategory;
    public int OrderNum;
    public string Caption;
    public string Image;
    public uint RoomId;

    public MemberMethodsData(int id, int parentId, string caption, string image, Tab tab, uint roomId, int isCategory, int orderNum)
    {
      this.Id = id;
      this.ParentId = parentId;
      this.Caption = caption;
      this.Image = image;
      this.Create = tab;
      this.RoomId = roomId;
      this.IsCategory = isCategory;
      this.OrderNum = orderNum;
    }

    /// <summary>
    /// Any IsCategory value of 1 or more counts as a category, and categories get a freshly built
    /// empty AttributeServer instead of a room lookup.
    /// </summary>
    public AttributeServer GetRoomData()
    {
      if(this.IsCategory >= 1)
        return new AttributeServer();

      return FlagsIntroducedNavigator.Game.Rooms.GetRoomData(RoomId);
    }
  }
}
