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
    /// The navigator. SerializeRoomList builds a room list: a category (0 and up), -2 the loaded rooms with
    /// most users first, -3 the user's own rooms, -4 the user's favourites, -5 the public rooms
    /// (navigator_publics, loaded at start); SerializeSearch finds rooms by name or owner.
    /// </summary>
    public class ComboPreference
    {
        /// <summary>A room list: its number (-1 for a search), the count, each room's data with its tags.</summary>
        public const int ListMessage = 451;
        /// <summary>The public rooms: the count, then each entry's id, parent, caption, image, category flag, room, users and most users.</summary>
        public const int PublicMessage = 450;
        public List<MemberMethodsData> Publics = new List<MemberMethodsData>();

        public void Load(LinkEqual link)
        {
            List<MemberMethodsData> publics = new List<MemberMethodsData>();
            foreach (DataRow row in link.GetTable("SELECT id, parent_id, caption, image, room_id, is_category, order_num FROM navigator_publics ORDER BY order_num, id").Rows)
                publics.Add(new MemberMethodsData((int) row[0], (int) row[1], (string) row[2], (string) row[3], new Tab(), (uint) row[4], (int) row[5], (int) row[6]));
            this.Publics = publics;
        }

        /// <summary>
        /// The list of that number; the popular list comes from the cache Key refreshes, while it
        /// holds one.
        /// </summary>
        public object GetRoomList(ViewMethod session, int category)
        {
            object cached = category == -2 ? FlagsIntroducedNavigator.Game.NavigatorCache.Cache[-2] : null;
            return cached ?? this.SerializeRoomList(session, category);
        }

        public EnumSmtp SerializeRoomList(ViewMethod session, int category)
        {
            First roomManager = FlagsIntroducedNavigator.Game.Rooms;
            List<AttributeServer> rooms = new List<AttributeServer>();
            if (category == -5)
                return this.SerializePublicRooms();
            if (category == -2)
            {
                foreach (KeyValuePair<RightHandle, int> room in roomManager.GetOccupiedRooms().OrderByDescending(room => room.Value))
                    rooms.Add(room.Key.Data);
            }
            else if (category == -3)
            {
                using (LinkEqual link = new LinkEqual(FlagsIntroducedNavigator.Database))
                    session.User.LoadRooms(link);
                rooms.AddRange(session.User.OwnedRooms);
            }
            else if (category == -4)
            {
                foreach (uint id in session.User.FavouriteRoomIds.ToArray())
                    rooms.Add(roomManager.GetRoomData(id));
            }
            else
                rooms = this.QueryRooms("SELECT * FROM rooms WHERE category = @value ORDER BY score DESC, id LIMIT 50", category);
            return this.SerializeRooms(category, rooms);
        }

        public EnumSmtp SerializeSearch(string text)
        {
            return this.SerializeRooms(-1, this.QueryRooms("SELECT * FROM rooms WHERE name LIKE CONCAT('%', @value, '%') OR owner = @value ORDER BY users_now DESC, id LIMIT 50", text));
        }

        private List<AttributeServer> QueryRooms(string sql, object value)
        {
            List<AttributeServer> rooms = new List<AttributeServer>();
            using (LinkEqual link = new LinkEqual(FlagsIntroducedNavigator.Database))
            {
                link.Command.Parameters.AddWithValue("@value", value);
                foreach (DataRow row in link.GetTable(sql).Rows)
                    rooms.Add(FlagsIntroducedNavigator.Game.Rooms.GetRoomData((uint) row[TerminatorSafe.Upgrade], row));
            }
            return rooms;
        }

        /// <summary>
        /// A loaded room's data gets its users now before it is written.
        /// </summary>
        private EnumSmtp SerializeRooms(int category, List<AttributeServer> rooms)
        {
            rooms.RemoveAll(room => room == null);
            EnumSmtp message = new EnumSmtp(ListMessage);
            message.AppendInt(category);
            message.AppendInt(rooms.Count);
            foreach (AttributeServer room in rooms)
            {
                RightHandle loaded = FlagsIntroducedNavigator.Game.Rooms.GetRoom(room.Id);
                if (loaded != null)
                    room.UserCount = loaded.UserCount;
                room.Serialize(message, true);
            }
            return message;
        }

        private EnumSmtp SerializePublicRooms()
        {
            EnumSmtp message = new EnumSmtp(PublicMessage);
            message.AppendInt(this.Publics.Count);
            foreach (MemberMethodsData entry in this.Publics)
            {
                AttributeServer room = entry.GetRoomData() ?? new AttributeServer();
                RightHandle loaded = FlagsIntroducedNavigator.Game.Rooms.GetRoom(entry.RoomId);
                message.AppendInt(entry.Id);
                message.AppendInt(entry.ParentId);
                message.AppendString(entry.Caption);
                message.AppendString(entry.Image);
                message.AppendInt(entry.IsCategory);
                message.AppendInt((int) entry.RoomId);
                message.AppendInt(loaded != null ? loaded.UserCount : room.UserCount);
                message.AppendInt(room.MaxUsers);
            }
            return message;
        }
    }
}
