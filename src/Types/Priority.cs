namespace ELLEDEX.Monitor.Types
{
    /// <summary>
    /// Priority of a notification, the same levels as Autotask tickets.
    /// </summary>
    public enum Priority
    {
        Critical,
        Elevated,
        Normal,
        Low,
    }
}
