using System.Drawing;
using MySql.Data;
using MySql.Data.MySqlClient;
using MySql.Data.MySqlClient.Properties;
using MySql.Data.Types;

namespace MySql.Data.Types
{
    public class LongEvent : IStorageBufferBuffered
    {
        public void Handle(ViewMethod session, NumberEventHost request)
        {
            RightHandle room = FlagsIntroducedNavigator.Game.Rooms.GetRoom(session.User.RoomId);
            if (room != null)
            {
                // The caller must pass HasRights(session, false). The target must fail HasRights(..., true)
                // and lack the Threshold flag, or the kick is refused.
                if (room.HasRights(session, false) == true)
                {
                    DataSafe target = room.GetUnitByUserId((uint)request.ReadInt());
                    if (target != null && target.Bot == null && room.HasRights(target.GetSession(), true) == false && target.GetSession().User.HasRight(ValidatorReferenceSet.Threshold) == false)
                    {
                        // The caller's Id goes to EndTrade before the target is removed
                        // through Leave.
                        room.EndTrade(session.User.Id);
                        room.Leave(target.GetSession(), true, true, false);
                    }
                }
            }
        }
    }
}
