namespace MySql.Data.MySqlClient
{
    using MySql.Data.MySqlClient.Properties;
    using MySql.Data.Types;

    /// <summary>
    /// A countdown (its state: the seconds left). With rights, 1 starts it (the room's game
    /// starts) or stops it; 2, while it stands, adds 30 seconds, up to 10 minutes, then starts
    /// over at 30. Its Next counts a second every two cycles and ends the game at 0.
    /// </summary>
    public class SystemManagerShowing : ArrayInternalElement
    {
        public override void OnPlace(ViewMethod session, CertDefinitionCached item)
        {
            item.IsRunning = false;
        }

        public override void OnRemove(ViewMethod session, CertDefinitionCached item)
        {
            item.IsRunning = false;
        }

        public override void OnUse(ViewMethod session, CertDefinitionCached item, int request, bool hasRights)
        {
            if (!hasRights)
                return;
            int seconds;
            int.TryParse(item.ExtraData, out seconds);
            if (request == 2 && !item.IsRunning)
            {
                item.ExtraData = (seconds >= 600 ? 30 : seconds + 30).ToString();
                item.UpdateState(true, true);
            }
            else if (request == 1 && item.IsRunning)
            {
                item.IsRunning = false;
                item.UpdateState(true, true);
            }
            else if (request == 1 && seconds > 0)
            {
                // The first cycle is a half second (Entries 1), the next counts the second.
                item.Entries = ToolTray.Isolation;
                item.IsRunning = true;
                item.TickPending = true;
                item.GetRoom().FireGameTriggers(1, item, true);
            }
        }
    }
}
