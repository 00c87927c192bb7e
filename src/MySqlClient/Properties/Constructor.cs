namespace MySql.Data.MySqlClient.Properties
{
    public class Constructor : MySql.Data.Types.IStorageBufferBuffered
    {
        public void Handle(ViewMethod session, NumberEventHost request)
        {
            MySql.Data.Types.RightHandle room;

            // Nothing is done unless the user's room and the requested item in it are both found.
            if ((room = FlagsIntroducedNavigator.Game.Rooms.GetRoom(session.User.RoomId)) != null)
            {
                CertDefinitionCached item;
                if ((item = room.GetItem((uint)request.ReadInt())) != null)
                {
                    bool hasRights = false;
                    // The result of HasRights for this user is passed on as the last argument to OnUse.
                    if (room.HasRights(session, false))
                        hasRights = true;
                    item.GetHandler().OnUse(session, item, -1, hasRights);
                }
            }
        }
    }
}
