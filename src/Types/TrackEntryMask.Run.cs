namespace MySql.Data.Types
{
    using MySql.Data.MySqlClient;
    using MySql.Data.MySqlClient.Properties;
    using System.Threading;

    public partial class TrackEntryMask
    {
        /// <summary>
        /// Once a second, pays every logged-in user whose reward is due, until IsRunning is cleared.
        /// </summary>
        public void Run()
        {
            while (this.IsRunning)
            {
                ParametersPlayGrip sessions = FlagsIntroducedNavigator.Game.Sessions;
                for (int i = 0; sessions != null && i < sessions.Slots.Length; i++)
                {
                    ViewMethod session = sessions.Slots[i];
                    try
                    {
                        if (session != null && session.User != null && this.IsDue(session))
                            this.Pay(session);
                    }
                    catch (System.Exception ex)
                    {
                        BarElement.Error(ex.ToString());
                    }
                }
                Thread.Sleep(1000);
            }
        }
    }
}
