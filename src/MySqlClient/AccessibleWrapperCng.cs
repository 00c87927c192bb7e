namespace MySql.Data.MySqlClient
{
    using MySql.Data.MySqlClient.Properties;

    /// <summary>
    /// Any other item: with rights, each use moves it to its next state as a gate does
    /// (ComparerEvidenceGrid, over its definition's count of states), and schedules its Next,
    /// so an item whose Next moves it on (the mover) goes.
    /// </summary>
    public class AccessibleWrapperCng : ComparerEvidenceGrid
    {
        public AccessibleWrapperCng(int stateCount) : base(stateCount)
        {
        }

        public override void OnUse(ViewMethod session, CertDefinitionCached item, int request, bool hasRights)
        {
            base.OnUse(session, item, request, hasRights);
            if (hasRights)
                item.TickPending = true;
        }
    }
}
