namespace MySql.Data.Types
{
    using MySql.Data.MySqlClient;
    using MySql.Data.MySqlClient.Properties;
    using System.Threading;

    public partial class TrackEntryMask
    {
        /// <summary>
        /// Once a second, pays every logged-in user whose reward is due, until Lib is cleared.
        /// </summary>
        public void Get()
        {
            while (this.Lib)
            {
                ParametersPlayGrip sessions = FlagsIntroducedNavigator.Game.Sessions;
                for (int i = 0; sessions != null && i < sessions.Slots.Length; i++)
                {
                    ViewMethod session = sessions.Slots[i];
                    try
                    {
                        if (session != null && session.User != null && this.Save(session))
                            this.Remove(session);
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
