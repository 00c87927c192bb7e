namespace MySql.Data.MySqlClient
{
    using MySql.Data.MySqlClient.Properties;
    using MySql.Data.Types;

    /// <summary>
    /// A teleporter: a user in front of it (or on it) who uses it is the one it takes (InteractingUserId);
    /// its Tick, which runs every cycle, draws the user in and carries them to the linked
    /// teleporter, in this room or another. A user further away first walks to its front.
    /// </summary>
    public class CounterIndexerReference : ArrayInternalElement
    {
        /// <summary>
        /// Placed (or picked up): it stands closed, with no one to take or release.
        /// </summary>
        public override void OnPlace(ViewMethod session, CertDefinitionCached item)
        {
            item.ExtraData = HandlerOperatorLookup.Brush;
            item.InteractingUserId = 0;
            item.ArrivingUserId = 0;
        }

        public override void OnRemove(ViewMethod session, CertDefinitionCached item)
        {
            this.OnPlace(session, item);
        }

        public override void OnUse(ViewMethod session, CertDefinitionCached item, int request, bool hasRights)
        {
            DataSafe user;
            if (session == null || item.InteractingUserId != 0 || (user = item.GetRoom().GetUnitByUserId(session.User.Id)) == null)
                return;
            StateParametersList front = item.GetFrontTile();
            if ((user.X == front.X && user.Y == front.Y) || (user.X == item.X && user.Y == item.Y))
                item.InteractingUserId = user.UserId;
            else if (user.CanWalk)
                user.WalkTo(front.X, front.Y);
        }
    }
}
