using System;
using ELLEDEX.Monitor.Types.RD.Interop.V1;

namespace ELLEDEX.Monitor.Types.RD.Interop.V2
{
    /// <summary>
    /// Second version of the session settings; holds the previous version in _s.
    /// </summary>
    [Serializable]
    public struct RDAgentSessionSettingsV2
    {
        public RDAgentSessionSettingsV1 _s;
    }
}
