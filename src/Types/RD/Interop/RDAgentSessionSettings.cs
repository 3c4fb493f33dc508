using System;

namespace ELLEDEX.Monitor.Types.RD.Interop
{
    /// <summary>
    /// Base session settings of the remote desktop agent.
    /// </summary>
    [Serializable]
    public struct RDAgentSessionSettings
    {
        public string AgentId;
    }
}
