namespace MySql.Data.MySqlClient.Properties
{
    using MySql.Data.MySqlClient;
    using MySql.Data.MySqlClient.Properties;
    using MySql.Data.Types;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;

    /// <summary>
    /// An avatar effect the user owns (a row of user_effects): its id (EffectId), how long it lasts
    /// once activated in seconds (Duration), whether it is activated (IsActivated) and when (ActivatedTime).
    /// </summary>
    public class FromGetEvent
    {
        public int Duration;
        public double ActivatedTime;
        public bool IsActivated;
        public int EffectId;

        /// <summary>
        /// The seconds left: the whole duration until it is activated.
        /// </summary>
        public int GetSecondsLeft()
        {
            if (!this.IsActivated)
                return this.Duration;
            return (int) (this.ActivatedTime + this.Duration - FlagsIntroducedNavigator.UnixTime());
        }

        /// <summary>
        /// Whether the effect has run out: it was activated and its time is over.
        /// </summary>
        public bool IsExpired()
        {
            return this.IsActivated && this.GetSecondsLeft() <= 0;
        }
    }
}
