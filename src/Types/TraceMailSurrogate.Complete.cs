namespace MySql.Data.Types
{
    using MySql.Data.MySqlClient;
    using MySql.Data.MySqlClient.Properties;
    using MySql.Data.Types;

    public partial class TraceMailSurrogate
    {
        /// <summary>
        /// Completes the trade: each side's offered items go to the other side (those still in its
        /// inventory), both inventories are reloaded and sent, and the trade ends.
        /// </summary>
        public void Complete()
        {
            using (LinkEqual link = new LinkEqual(FlagsIntroducedNavigator.Database))
            {
                foreach (GenericView side in this.Sides)
                {
                    foreach (EffectsQuoter item in side.Items.ToArray())
                    {
                        link.Command.Parameters.Clear();
                        link.Command.Parameters.AddWithValue("@id", item.Id);
                        link.Command.Parameters.AddWithValue("@from", side.UserId);
                        link.Command.Parameters.AddWithValue("@to", side.UserId == this.FirstUserId ? this.SecondUserId : this.FirstUserId);
                        link.Execute("UPDATE items SET user_id = @to WHERE id = @id AND user_id = @from AND room_id = 0");
                    }
                }
            }
            foreach (GenericView side in this.Sides)
            {
                ViewMethod session = FlagsIntroducedNavigator.Game.Sessions.GetByUserId(side.UserId);
                if (session != null)
                {
                    session.User.Inventory.Load();
                    session.Send(session.User.Inventory.SerializeItems());
                }
            }
            RightHandle room = FlagsIntroducedNavigator.Game.Rooms.GetRoom(this.RoomId);
            if (room != null)
            {
                room.EndTrade(this.FirstUserId);
            }
        }
    }
}
