namespace MySql.Data.MySqlClient
{
    using MySql.Data.MySqlClient.Properties;
    using MySql.Data.Types;

    /// <summary>
    /// A vending machine: a user beside it who uses it faces it and waits (CanWalk) while it serves
    /// (1); its Tick then hands the user one of its drinks (the definition's VendingItemIds). A user
    /// further away first walks to its front.
    /// </summary>
    public class LayoutGrid : ArrayInternalElement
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
            if (session == null || item.ExtraData == ToolTray.Isolation || (user = room.GetUnitByUserId(session.User.Id)) == null)
                return;
            if (!room.AreAdjacent(item.X, item.Y, user.X, user.Y))
            {
                StateParametersList front = item.GetFrontTile();
                if (user.CanWalk)
                    user.WalkTo(front.X, front.Y);
                return;
            }
            user.Rotation = user.HeadRotation = StoreDraw.GetRotation(user.X, user.Y, item.X, item.Y);
            user.NeedsUpdate = true;
            user.CanWalk = false;
            item.InteractingUserId = user.UserId;
            item.ExtraData = ToolTray.Isolation;
            item.UpdateState(false, true);
            item.TickCountdown = 2;
            item.TickPending = true;
        }
    }
}
