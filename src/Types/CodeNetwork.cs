/*
 * Moves an item from the room into the user's inventory when the user holds rights there. The
 * first integer read is discarded, and the second is the item id. An item whose lowercased
 * interaction equals ItemEntry.Process stays in place.
 */
using MySql.Data.MySqlClient;
using MySql.Data.MySqlClient.Properties;
using System;

namespace MySql.Data.Types {
    public class CodeNetwork : IStorageBufferBuffered {
        public void Handle(ViewMethod session, NumberEventHost request) {
            request.ReadInt();
            RightHandle room = FlagsIntroducedNavigator.Game.Rooms.GetRoom((session).User.RoomId);
            if (room != null)
                if (room.HasRights(session, true)) {
                    CertDefinitionCached item = room.GetItem((uint)request.ReadInt());
                    if (item != null) {
                        string interaction = (item.GetDefinition().Interaction).ToLower();
                        if (interaction == null || interaction != ItemEntry.Process) {
                            room.RemoveItem(session, item.Id, false);
                            TraceFromDrop user = session.User;
                            // The item keeps its id, definition and ExtraData when it enters the
                            // inventory.
                            user.Inventory.AddItem(item.Id, item.DefinitionId, item.ExtraData, false);
                            user.Inventory.NotifyChanged(true);
                            // A user whose quest id is 10 gets progress on that quest for each
                            // item picked up this way.
                            if (session.User.QuestId == 10u)
                                FlagsIntroducedNavigator.Game.Quests.AddProgress(10u, session);
                        }
                    }
                }
        }
    }
}
