namespace MySql.Data.MySqlClient
{
    /// <summary>
    /// The wired trigger "game ends": its settings dialog is the one of "game starts"
    /// (AttributeCom).
    /// </summary>
    public class ParametersDirectionCell : AttributeCom
    {
    }
}
