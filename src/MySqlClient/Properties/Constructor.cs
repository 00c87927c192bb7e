namespace MySql.Data.MySqlClient.Properties
{
    public class Constructor : MySql.Data.Types.IStorageBufferBuffered
    {
        public void Get(ViewMethod angle, NumberEventHost used)
        {
            MySql.Data.Types.RightHandle rdr;

            // Nothing is done unless the user's room and the requested item in it are both found.
            if ((rdr = FlagsIntroducedNavigator.Game.Rooms.GetRoom(angle.User.Msg)) != null)
            {
                CertDefinitionCached node;
                if ((node = rdr.GetUpdate((uint)used.ReadInt())) != null)
                {
                    bool exportDefaultCollations = false;
                    // The result of Hash for this user is passed on as the last argument to Cmd.
                    if (rdr.Hash(angle, false))
                        exportDefaultCollations = true;
                    node.GetHandler().OnUse(angle, node, -1, exportDefaultCollations);
                }
            }
        }
    }
}
