using ELLEDEX.Monitor.CommandTypes;

namespace ELLEDEX.Monitor.Service.Configuration
{
    public static class DataFactory
    {
        /// <summary>
        /// Remote Control version 2 needs the second version of the remote desktop agent.
        /// </summary>
        public static bool IsRCV2Supported()
        {
            return Server.RD_AGENT_VERSION >= 2;
        }
    }
}
