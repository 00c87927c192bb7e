namespace MySql.Data.MySqlClient
{
    using MySql.Data.MySqlClient.Properties;
    using MySql.Data.Types;

    /// <summary>
    /// A session's way into a room (ViewMethod.RoomEntry): Enter goes to a room, Prepare passes
    /// the door of the room in User.TargetRoomId (bans, doorbell, password; owner and rights pass)
    /// and sends the model, Join places the user in it.
    /// </summary>
    public class RoomEntry
    {
        // Messages of the way in (41 let in and 131 refused are the doorbell answers ArgsFormat
        // sends).
        public const int ModelMessage = 69;          // the model name and the room id: the door is passed
        public const int DoorbellMessage = 91;       // to users with rights: the name of who rings; to who rings: nothing
        public const int RefusedMessage = 131;       // no one with rights is there to answer the doorbell
        public const int CannotEnterMessage = 224;   // a reason: 4 banned
        public const int Banned = 4;
        public const int WrongPassword = -100002;     // sent as an error (RightHandle.ErrorMessage)
        // The states of rooms.state besides 'open'.
        public const string Locked = "locked";        // a doorbell room
        public const string PasswordState = "password";

        public ViewMethod Session;
        /// <summary>
        /// The password given with Enter; a password room lets in who gives its password.
        /// </summary>
        public string Password;
        /// <summary>
        /// The item a teleporter sends the user to in the next room, 0 for the door.
        /// </summary>
        public uint ItemId;

        public RoomEntry(ViewMethod session)
        {
            this.Session = session;
        }

        /// <summary>
        /// Goes to a room: the door of that room, with the password given.
        /// </summary>
        public void Enter(uint roomId, string password)
        {
            this.Session.User.TargetRoomId = roomId;
            this.Password = password;
            this.Prepare();
        }

        /// <summary>
        /// Leaves the room the user is in, loads the room of User.TargetRoomId and, when its door
        /// lets the user in, sends the model.
        /// </summary>
        public void Prepare()
        {
            TraceFromDrop user = this.Session.User;
            RightHandle current = user.GetRoom();
            if (current != null)
                current.Leave(this.Session, false, false, false);
            RightHandle room = FlagsIntroducedNavigator.Game.Rooms.LoadRoom(user.TargetRoomId);
            if (room == null || !this.PassDoor(room, true))
                return;
            EnumSmtp model = new EnumSmtp(ModelMessage);
            model.AppendString(room.ModelName);
            model.AppendInt((int)room.Id);
            this.Session.Send(model);
        }

        /// <summary>
        /// Places the user in the room whose door it passed.
        /// </summary>
        public void Join()
        {
            TraceFromDrop user = this.Session.User;
            if (user.TargetRoomId == 0 || user.RoomId == user.TargetRoomId)
                return;
            RightHandle room = FlagsIntroducedNavigator.Game.Rooms.LoadRoom(user.TargetRoomId);
            if (room == null || !this.PassDoor(room, false))
                return;
            uint itemId = this.ItemId;
            this.ItemId = 0;
            this.Password = null;
            user.IsLetIn = false;
            user.IsRinging = false;
            room.Enter(this.Session, itemId);
        }

        /// <summary>
        /// MayEnter; a room that the refusal leaves empty unloads, as it does when its last user
        /// leaves.
        /// </summary>
        private bool PassDoor(RightHandle room, bool ring)
        {
            if (this.MayEnter(room, ring))
                return true;
            if (room.CountUsers() == 0)
                FlagsIntroducedNavigator.Game.Rooms.UnloadRoom(room);
            return false;
        }

        /// <summary>
        /// Whether the user may come in: never while banned (a ban lasts First.BanMinutes minutes);
        /// the owner, users with rights and users let in at the doorbell (IsLetIn) always; into a
        /// locked room others ring, when ring is set; into a password room who gives its
        /// password.
        /// </summary>
        private bool MayEnter(RightHandle room, bool ring)
        {
            TraceFromDrop user = this.Session.User;
            double since;
            if (room.Bans.TryGetValue(user.Id, out since))
            {
                if (FlagsIntroducedNavigator.UnixTime() - since < FlagsIntroducedNavigator.Game.Rooms.BanMinutes * 60)
                {
                    EnumSmtp banned = new EnumSmtp(CannotEnterMessage);
                    banned.AppendInt(Banned);
                    this.Session.Send(banned);
                    return false;
                }
                room.Bans.Remove(user.Id);
            }
            if (room.HasRights(this.Session, false) || user.IsLetIn)
                return true;
            if ((string)room.State == Locked)
            {
                if (ring)
                    this.RingDoorbell(room);
                return false;
            }
            if ((string)room.State == PasswordState && this.Password != room.Password)
            {
                EnumSmtp error = new EnumSmtp(RightHandle.ErrorMessage);
                error.AppendInt(WrongPassword);
                this.Session.Send(error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Rings the doorbell: the users with rights in the room hear who rings, and the user
        /// waits (IsRinging) for ArgsFormat's answer; with no one to answer it is refused.
        /// </summary>
        private void RingDoorbell(RightHandle room)
        {
            EnumSmtp ring = new EnumSmtp(DoorbellMessage);
            ring.AppendString(this.Session.User.UserName);
            bool heard = false;
            foreach (DataSafe unit in room.GetUnits())
            {
                ViewMethod other = unit.GetSession();
                if (other != null && room.HasRights(other, false))
                {
                    other.Send(ring);
                    heard = true;
                }
            }
            this.Session.User.IsRinging = heard;
            this.Session.Send(new EnumSmtp((uint)(heard ? DoorbellMessage : RefusedMessage)));
        }
    }
}
