using MySql.Data.MySqlClient;
using MySql.Data.Types;

namespace MySql.Data.MySqlClient.Properties
{
  public class TipDrawitemstruct : IStorageBufferBuffered
  {
    /// <summary>
    /// Opens a trade with the user whose unit index the message gives, in the user's room (not a
    /// public one), when neither side trades yet.
    /// </summary>
    public void Handle(ViewMethod session, NumberEventHost request)
    {
      RightHandle room = FlagsIntroducedNavigator.Game.Rooms.GetRoom(session.User.RoomId);
      if (room == null || room.Type == LongData.Web)
        return;
      DataSafe target = room.GetUnit(request.ReadInt());
      uint userId = session.User.Id;
      if (target == null || target.Bot != null || target.Pet != null || target.UserId == userId)
        return;
      if (room.GetTrade(userId) != null || room.GetTrade(target.UserId) != null)
        return;
      room.Trades.Add(new TraceMailSurrogate(userId, target.UserId, room.Id));
    }
  }
}
