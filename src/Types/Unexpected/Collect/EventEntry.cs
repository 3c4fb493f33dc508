using System;

namespace ELLEDEX.Monitor.Types.Unexpected.Collect
{
    /// <summary>
    /// An unexpected event a user agent collected and reports to the service.
    /// </summary>
    [Serializable]
    public class EventEntry
    {
    }
}
