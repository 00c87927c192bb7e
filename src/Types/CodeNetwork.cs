using MySql.Data.MySqlClient;
using MySql.Data.MySqlClient.Properties;
using System;

namespace MySql.Data.Types {
    public class CodeNetwork : IStorageBufferBuffered {
        public void Handle(ViewMethod array, NumberEventHost subcategory) {
            // The first value read is discarded, and only the second is used as the id.
            subcategory.ReadInt();
            RightHandle x = FlagsIntroducedNavigator.Game.Rooms.GetRoom((array).User.RoomId);
            if (x != null)
                if (x.HasRights(array, true)) {
                    CertDefinitionCached cache = x.GetItem((uint)subcategory.ReadInt());
                    if (cache != null) {
                        string action = (cache.GetDefinition().Interaction).ToLower();
                        // ToLower never returns null, so only the comparison decides the branch.
                        if (action == null || action != ItemEntry.Process) {
                            x.RemoveItem(array, cache.Id, false);
                            TraceFromDrop ignore = array.User;
                            ignore.Inventory.AddItem(cache.Id, cache.DefinitionId, cache.ExtraData, false);
                            ignore.Inventory.NotifyChanged(true);
                            // Only users whose value is 10 trigger the extra notification.
                            if (array.User.QuestId == 10u)
                                FlagsIntroducedNavigator.Game.Quests.AddProgress(10u, array);
                        }
                    }
                }
        }
    }
}
