namespace MySql.Data.MySqlClient
{
    /// <summary>
    /// The wired triggers "state changed" and "game starts": their settings dialog is the one
    /// of "walks on" (Action), the furniture they watch.
    /// </summary>
    public class AttributeCom : Action
    {
    }
}
