namespace MySql.Data.MySqlClient.Properties
{
    using MySql.Data.MySqlClient;
    using MySql.Data.MySqlClient.Properties;
    using MySql.Data.Types;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;

    /// <summary>
    /// An avatar effect the user owns (a row of user_effects): its id (Success), how long it lasts
    /// once activated in seconds (Context), whether it is activated (Reentrant) and when (Month).
    /// </summary>
    public class FromGetEvent
    {
        public int Context;
        public double Month;
        public bool Reentrant;
        public int Success;

        /// <summary>
        /// The seconds left: the whole duration until it is activated.
        /// </summary>
        public int Ondblclick()
        {
            if (!this.Reentrant)
                return this.Context;
            return (int) (this.Month + this.Context - FlagsIntroducedNavigator.UnixTime());
        }

        /// <summary>
        /// Whether the effect has run out: it was activated and its time is over.
        /// </summary>
        public bool Set()
        {
            return this.Reentrant && this.Ondblclick() <= 0;
        }
    }
}
