namespace MySql.Data.MySqlClient
{
    /// <summary>
    /// The wired conditions "has users", "time more" and "time less": a dialog as a trigger's
    /// with one number (MySql.Data.Types.Type), sent as a condition's (652).
    /// </summary>
    public class Internal : MySql.Data.Types.Type
    {
        protected override uint Dialog
        {
            get { return 652u; }
        }
    }
}
