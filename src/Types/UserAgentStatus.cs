namespace ELLEDEX.Monitor.Types
{
    /// <summary>
    /// State a user agent reports when it registers. Zero is named so that an unset status serializes.
    /// </summary>
    public enum UserAgentStatus
    {
        Unknown = 0,
    }
}
