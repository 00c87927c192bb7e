namespace MySql.Data.MySqlClient.Properties
{
    using MySql.Data.MySqlClient;
    using MySql.Data.MySqlClient.Properties;
    using MySql.Data.Types;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;

    /// <summary>
    /// The moderation tools and the calls for help (Tickets, by id; the open and picked ones are
    /// loaded at start).
    /// </summary>
    public class CompilerData
    {
        /// <summary>A user for the moderator: id, name, minutes since registering, minutes since the last login, online, cautions, calls for help.</summary>
        public const int UserMessage = 533;
        /// <summary>A loaded room for the moderator: its data with tags (as the navigator writes it), then whether its owner is in it.</summary>
        public const int RoomMessage = 538;
        public Dictionary<uint, PartsIdentity> Tickets = new Dictionary<uint, PartsIdentity>();

        public void Load(LinkEqual link)
        {
            Dictionary<uint, PartsIdentity> tickets = new Dictionary<uint, PartsIdentity>();
            foreach (DataRow row in link.GetTable("SELECT * FROM moderation_tickets WHERE status <> 'closed'").Rows)
            {
                PartsIdentity ticket = new PartsIdentity((uint) row["id"], (int) row["score"], (int) row["category"], (uint) row["sender_id"], (uint) row["reported_id"], (string) row["message"], (uint) row["room_id"], (string) row["room_name"], (double) row["timestamp"], (uint) row["moderator_id"]);
                if ((string) row["status"] == "picked")
                    ticket.Pick((uint) row["moderator_id"], false);
                tickets[ticket.Id] = ticket;
            }
            this.Tickets = tickets;
        }

        /// <summary>
        /// The call for help of that id, as the moderators see it; null when there is none.
        /// </summary>
        public EnumSmtp SerializeTicket(uint id)
        {
            PartsIdentity ticket = this.GetTicket(id);
            return ticket != null ? ticket.Serialize() : null;
        }

        public PartsIdentity GetTicket(uint id)
        {
            PartsIdentity ticket;
            return this.Tickets.TryGetValue(id, out ticket) ? ticket : null;
        }

        /// <summary>
        /// Sends the text to the user as an alert, and with caution also counts a caution; the
        /// moderator is told when the user is not online.
        /// </summary>
        public void AlertUser(ViewMethod session, uint userId, string text, bool caution)
        {
            ViewMethod target = FlagsIntroducedNavigator.Game.Sessions.GetByUserId(userId);
            if (target == null)
            {
                session.SendAlert("That user is not online.", 0);
                return;
            }
            target.SendAlert(text, 0);
            if (!caution)
                return;
            using (LinkEqual link = new LinkEqual(FlagsIntroducedNavigator.Database))
            {
                link.Command.Parameters.AddWithValue("@id", userId);
                link.Execute("UPDATE users SET cautions = cautions + 1 WHERE id = @id");
            }
        }

        /// <summary>
        /// The room's data and whether its owner is in it; the room is loaded.
        /// </summary>
        public EnumSmtp SerializeRoom(uint roomId)
        {
            RightHandle room = FlagsIntroducedNavigator.Game.Rooms.GetRoom(roomId);
            ViewMethod owner = FlagsIntroducedNavigator.Game.Sessions.GetByUserName(room.Owner);
            EnumSmtp message = new EnumSmtp(RoomMessage);
            room.Data.UserCount = room.UserCount;
            room.Data.Serialize(message, true);
            message.AppendBoolean(owner != null && owner.User.RoomId == roomId);
            return message;
        }

        /// <summary>
        /// Closes the user's open calls for help.
        /// </summary>
        public void CloseTickets(uint userId)
        {
            foreach (PartsIdentity ticket in this.Tickets.Values)
            {
                if (ticket.SenderId == userId && ticket.Status == VarflagsFlags.Changed)
                    ticket.Status = VarflagsFlags.Closed;
            }
            using (LinkEqual link = new LinkEqual(FlagsIntroducedNavigator.Database))
            {
                link.Command.Parameters.AddWithValue("@id", userId);
                link.Execute("UPDATE moderation_tickets SET status = 'closed' WHERE sender_id = @id AND status = 'open'");
            }
        }

        /// <summary>
        /// Whether the user has an open call for help.
        /// </summary>
        public bool HasOpenTicket(uint userId)
        {
            return this.Tickets.Values.Any(ticket => ticket.SenderId == userId && ticket.Status == VarflagsFlags.Changed);
        }

        /// <summary>
        /// The user for the moderator; null when there is no such user.
        /// </summary>
        public EnumSmtp SerializeUser(uint userId)
        {
            DataRow row;
            using (LinkEqual link = new LinkEqual(FlagsIntroducedNavigator.Database))
            {
                link.Command.Parameters.AddWithValue("@id", userId);
                row = link.GetRow("SELECT u.username, u.online, u.cautions, i.registered_at, i.login_time FROM users u JOIN user_info i ON i.user_id = u.id WHERE u.id = @id");
            }
            if (row == null)
                return null;
            double now = FlagsIntroducedNavigator.UnixTime();
            EnumSmtp message = new EnumSmtp(UserMessage);
            message.AppendInt((int) userId);
            message.AppendString((string) row[0]);
            message.AppendInt((int) ((now - (double) row[3]) / 60));
            message.AppendInt((int) ((now - (double) row[4]) / 60));
            message.AppendBoolean(row[1].ToString() == ToolTray.Isolation);
            message.AppendInt((int) row[2]);
            message.AppendInt(this.Tickets.Values.Count(ticket => ticket.SenderId == userId));
            return message;
        }
    }
}
