using System;
using System.Diagnostics;
using MySql.Data.Types;

namespace MySql.Data.MySqlClient.Properties
{
    public class Snippet : IStorageBufferBuffered
    {
        public void Handle(ViewMethod session, NumberEventHost request)
        {
            RightHandle room = FlagsIntroducedNavigator.Game.Rooms.GetRoom(session.User.RoomId);
            // Only acts when HasRights(session, true) is true, and only on an item whose type name,
            // lowercased, equals ItemEntry.Process.
            if (room != null && room.HasRights(session, true) == true)
            {
                CertDefinitionCached item = room.GetItem((uint)request.ReadInt());
                if (item != null && item.GetDefinition().Interaction.ToLower() == ItemEntry.Process)
                {
                    // Returning here ends the handler; all other cases fall through and do
                    // nothing.
                    room.RemoveItem(session, item.Id, true);
                    return;
                }
            }
        }
    }
}
