/*
 * Cycles an item's state text through the values 0 to LastState each time a user with rights uses
 * it, and does nothing when the item is placed or removed.
 */
using MySql.Data.MySqlClient.Properties;
using MySql.Data.Types;

namespace MySql.Data.MySqlClient {
    public class ComparerEvidenceGrid : ArrayInternalElement {
        public int LastState;
        public ComparerEvidenceGrid(int stateCount) {
            // A state count of zero or less clamps LastState to 0, so every use then writes "0"; a
            // count of 3 gives LastState 2.
            LastState = stateCount - 1; if (LastState < 0) LastState = 0;
        }
        public override void OnPlace(ViewMethod session, CertDefinitionCached item) { }
        public override void OnRemove(ViewMethod session, CertDefinitionCached item) { }
        public override void OnUse(ViewMethod session, CertDefinitionCached item, int request, bool hasRights) {
            // With rights, each use moves the item to its next state, from LastState back to 0.
            if (!hasRights) return;
            int state;
            // Null or unparsable text leaves state at 0, so the next value written is "1" whenever
            // LastState is at least 1.
            int.TryParse(item.ExtraData, out state);
            item.ExtraData = (state >= LastState ? 0 : state + 1).ToString();
            item.UpdateState(true, true);
        }
    }
}
