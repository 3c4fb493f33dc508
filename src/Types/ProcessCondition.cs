using System;

namespace ELLEDEX.Monitor.Types
{
    /// <summary>
    /// A process condition the service asks a user agent to check in its session.
    /// </summary>
    [Serializable]
    public class ProcessCondition
    {
    }
}
