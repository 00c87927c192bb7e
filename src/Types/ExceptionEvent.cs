using System;
using System.Data;
using MySql.Data;
using MySql.Data.MySqlClient;
using MySql.Data.MySqlClient.Properties;
using MySql.Data.Types;

namespace MySql.Data.Types
{
    public class ExceptionEvent : IStorageBufferBuffered
    {
        /// <summary>
        /// Whether the line is shouted (26); talk (RoomTalk) says it (24).
        /// </summary>
        protected virtual bool Shout => true;

        public void Handle(ViewMethod session, NumberEventHost request)
        {
            RightHandle room = FlagsIntroducedNavigator.Game.Rooms.GetRoom(session.User.RoomId);
            if (room != null)
            {
                DataSafe unit = room.GetUnitByUserId(session.User.Id);
                if (unit != null)
                {
                    // The text is prefixed by a length read with IconDocumentButton.Decode. Any
                    // (char)1 in it becomes a space before it is passed on.
                    unit.Chat(session, FlagsIntroducedNavigator.FilterText(FlagsIntroducedNavigator.Encoding.GetString(request.ReadBytes(IconDocumentButton.Decode(request.ReadBytes(2)))).Replace((char)1, ' '), false, false), this.Shout);
                }
            }
        }
    }

    /// <summary>
    /// Talk: the line is read as the shout reads it and said to the room (24), where bots hear it.
    /// </summary>
    public class RoomTalk : ExceptionEvent
    {
        protected override bool Shout => false;
    }
}
