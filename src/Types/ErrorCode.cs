namespace ELLEDEX.Monitor.Types
{
    /// <summary>
    /// Error a user agent reports to the service. Zero is named so that an unset code serializes.
    /// </summary>
    public enum ErrorCode
    {
        Unknown = 0,
    }
}
