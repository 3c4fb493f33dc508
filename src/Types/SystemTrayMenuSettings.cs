/*
 * A serializable set of three flags that Server passes to every live agent through
 * ChangeAgentSettings.
 */
using System;

namespace ELLEDEX.Monitor.Types
{
    [Serializable]
    public class SystemTrayMenuSettings
    {
        public bool RemoteControlAllowDisable { get; set; }
        public bool RemoteControlDisabled { get; set; }
        public bool UserSupportRequestEnabled { get; set; }
    }
}
