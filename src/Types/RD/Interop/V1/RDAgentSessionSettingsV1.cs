using System;

namespace ELLEDEX.Monitor.Types.RD.Interop.V1
{
    /// <summary>
    /// First version of the session settings; holds the base settings in _s.
    /// </summary>
    [Serializable]
    public struct RDAgentSessionSettingsV1
    {
        public RDAgentSessionSettings _s;
    }
}
