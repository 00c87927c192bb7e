namespace MySql.Data.MySqlClient
{
    /// <summary>
    /// The wired trigger "walks off": its settings dialog is the one of "walks on" (Action).
    /// </summary>
    public class VersionSehServer : Action
    {
    }
}
