using System;

namespace ELLEDEX.Monitor.Types.RD.Event
{
    /// <summary>
    /// A remote control event a user agent reports to the service.
    /// </summary>
    [Serializable]
    public class ReportEventRequest
    {
    }
}
