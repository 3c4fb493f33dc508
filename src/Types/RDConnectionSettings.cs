using System;

namespace ELLEDEX.Monitor.Types
{
    /// <summary>
    /// Connection settings handed to the remote desktop agent with RDStartArguments.
    /// </summary>
    [Serializable]
    public class RDConnectionSettings
    {
    }
}
