namespace MySql.Data.MySqlClient
{
    using MySql.Data.MySqlClient.Properties;
    using MySql.Data.Types;

    /// <summary>
    /// A vending machine: a user beside it who uses it faces it and waits (Cmsg) while it serves
    /// (1); its Next then hands the user one of its drinks (the definition's Exists). A user
    /// further away first walks to its front.
    /// </summary>
    public class LayoutGrid : ArrayInternalElement
    {
        public override void Compare(ViewMethod session, CertDefinitionCached item)
        {
            item.Cor = HandlerOperatorLookup.Brush;
            item.Enum = 0;
        }

        public override void Base(ViewMethod session, CertDefinitionCached item)
        {
            this.Compare(session, item);
        }

        public override void Cmd(ViewMethod session, CertDefinitionCached item, int request, bool rights)
        {
            RightHandle room = item.Delimiter();
            DataSafe user;
            if (session == null || item.Cor == ToolTray.Isolation || (user = room.Active(session.Ignore.Captureblt)) == null)
                return;
            if (!room.Log(item.Rdw, item.Packets, user.Resource, user.Show))
            {
                StateParametersList front = item.Flow();
                if (user.Cmsg)
                    user.Bytes(front.Mscorlib, front.State);
                return;
            }
            user.Idl = user.Horizontal = StoreDraw.Find(user.Resource, user.Show, item.Rdw, item.Packets);
            user.Bounds = true;
            user.Cmsg = false;
            item.Enum = user.Changing;
            item.Cor = ToolTray.Isolation;
            item.Down(false, true);
            item.Metadata = 2;
            item.Node = true;
        }
    }
}
