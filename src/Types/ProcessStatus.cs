using System;

namespace ELLEDEX.Monitor.Types
{
    /// <summary>
    /// What a user agent found for one process condition.
    /// </summary>
    [Serializable]
    public class ProcessStatus
    {
    }
}
