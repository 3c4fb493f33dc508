namespace ELLEDEX.Monitor.CloudManagement.Azure.Types
{
    /// <summary>
    /// The subscription status.
    /// </summary>
    public enum SubscriptionStatus
    {
        Active,
        Disabled,
    }
}
