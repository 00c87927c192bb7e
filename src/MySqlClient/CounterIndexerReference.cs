namespace MySql.Data.MySqlClient
{
    using MySql.Data.MySqlClient.Properties;
    using MySql.Data.Types;

    /// <summary>
    /// A teleporter: a user in front of it (or on it) who uses it is the one it takes (Enum);
    /// its Next, which runs every cycle, draws the user in and carries them to the linked
    /// teleporter, in this room or another. A user further away first walks to its front.
    /// </summary>
    public class CounterIndexerReference : ArrayInternalElement
    {
        /// <summary>
        /// Placed (or picked up): it stands closed, with no one to take or release.
        /// </summary>
        public override void Compare(ViewMethod session, CertDefinitionCached item)
        {
            item.Cor = HandlerOperatorLookup.Brush;
            item.Enum = 0;
            item.Sig = 0;
        }

        public override void Base(ViewMethod session, CertDefinitionCached item)
        {
            this.Compare(session, item);
        }

        public override void Cmd(ViewMethod session, CertDefinitionCached item, int request, bool rights)
        {
            DataSafe user;
            if (session == null || item.Enum != 0 || (user = item.Delimiter().Active(session.Ignore.Captureblt)) == null)
                return;
            StateParametersList front = item.Flow();
            if ((user.Resource == front.Mscorlib && user.Show == front.State) || (user.Resource == item.Rdw && user.Show == item.Packets))
                item.Enum = user.Changing;
            else if (user.Cmsg)
                user.Bytes(front.Mscorlib, front.State);
        }
    }
}
