namespace MySql.Data.Types
{
    /// <summary>
    /// The state of a call for help: open, picked by a moderator, or closed (cancelled).
    /// </summary>
    public enum VarflagsFlags
    {
        Changed,
        Sizenesw,
        Closed,
    }
}
