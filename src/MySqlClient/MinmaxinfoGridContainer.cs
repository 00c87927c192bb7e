namespace MySql.Data.MySqlClient
{
    using MySql.Data.MySqlClient.Properties;
    using MySql.Data.Types;

    /// <summary>
    /// A one-way gate: a user in front of it (GetFrontTile) who uses it steps onto its closed tile
    /// (IsDrawnIn) and walks no other way meanwhile (CanWalk); once the user stands on it, its Tick
    /// opens it (1), sends the user through to the tile behind (GetBackTile) and closes it again.
    /// A user further away first walks to its front.
    /// </summary>
    public class MinmaxinfoGridContainer : ArrayInternalElement
    {
        public override void OnPlace(ViewMethod session, CertDefinitionCached item)
        {
            item.ExtraData = HandlerOperatorLookup.Brush;
            item.InteractingUserId = 0;
        }

        public override void OnRemove(ViewMethod session, CertDefinitionCached item)
        {
            this.OnPlace(session, item);
        }

        public override void OnUse(ViewMethod session, CertDefinitionCached item, int request, bool hasRights)
        {
            RightHandle room = item.GetRoom();
            DataSafe user;
            if (session == null || (user = room.GetUnitByUserId(session.User.Id)) == null)
                return;
            StateParametersList front = item.GetFrontTile();
            if (user.X != front.X || user.Y != front.Y)
            {
                if (user.CanWalk)
                    user.WalkTo(front.X, front.Y);
                return;
            }
            if (room.GetUnitAt(item.X, item.Y) != null)
                return;
            item.InteractingUserId = user.UserId;
            user.IsDrawnIn = true;
            user.CanWalk = false;
            user.WalkTo(item.X, item.Y);
            // The step onto the gate is shown in one cycle and taken in the next; Next looks
            // in the third.
            item.TickCountdown = 3;
            item.TickPending = true;
        }
    }
}
