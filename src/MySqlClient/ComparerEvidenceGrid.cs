using MySql.Data.MySqlClient.Properties;
using MySql.Data.Types;

namespace MySql.Data.MySqlClient {
    public class ComparerEvidenceGrid : ArrayInternalElement {
        public int Type;
        public ComparerEvidenceGrid(int args) {
            // Stores one less than the argument, clamped so it is never negative. For example, 0
            // or 1 both give 0.
            Type = args - 1; if (Type < 0) Type = 0;
        }
        public override void OnPlace(ViewMethod source, CertDefinitionCached cell) { }
        public override void OnRemove(ViewMethod arguments, CertDefinitionCached start) { }
        public override void OnUse(ViewMethod session, CertDefinitionCached item, int request, bool rights) {
            // With rights, each use moves the item to its next state, from Type back to 0.
            if (!rights) return;
            int state;
            int.TryParse(item.ExtraData, out state);
            item.ExtraData = (state >= Type ? 0 : state + 1).ToString();
            item.UpdateState(true, true);
        }
    }
}
