using MySql.Data.MySqlClient;
using MySql.Data.MySqlClient.Properties;
using MySql.Data.Types;

namespace MySql.Data.MySqlClient.Properties
{
    public class BlockTraceReader : IStorageBufferBuffered
    {
        #region IStorageBufferBuffered Members

        public void Handle(ViewMethod session, NumberEventHost request)
        {
            // Users failing this HasRight check get no reply and cause no change.
            if (!session.User.HasRight(CompressedAssemblyButton.Minute))
            {
                return;
            }

            // The first integer is read and discarded, which keeps the read position aligned.
            request.ReadInt();
            uint ticketId = (uint)request.ReadInt();
            CompilerData moderation = FlagsIntroducedNavigator.Game.Moderation;
            PartsIdentity ticket = moderation.GetTicket(ticketId);
            // The message is sent only if the entry exists and its Status equals
            // VarflagsFlags.Changed.
            if (ticket == null || ticket.Status != VarflagsFlags.Changed)
            {
                return;
            }

            ticket.Pick(session.User.Id, true);
            ParametersPlayGrip sessions = FlagsIntroducedNavigator.Game.Sessions;
            EnumSmtp message = ticket.Serialize();
            string right = CompressedAssemblyButton.Minute;

            // Slots may hold null entries, which are skipped.
            for (int index = 0; index < sessions.Slots.Length; index++)
            {
                ViewMethod receiver = sessions.Slots[index];
                if (receiver == null)
                {
                    continue;
                }

                try
                {
                    // An empty name would send the message to every user. Otherwise only users
                    // passing HasRight receive it. An exception from one user is swallowed so the
                    // loop continues.
                    if (right.Length <= 0 ||
                        receiver.User != null && receiver.User.HasRight(right))
                        receiver.Send(message);
                }
                catch
                {
                }
            }
        }

        #endregion
    }
}
