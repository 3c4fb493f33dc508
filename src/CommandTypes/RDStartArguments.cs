/*
 * A serializable bag of public fields describing one remote desktop start. LocalServer hands the
 * same object to an agent's StartRemoteDesktop callback, and StartRDSession also reads the target
 * agent identifier from inside Settings.
 */
using System;
using ELLEDEX.Monitor.Types;
using ELLEDEX.Monitor.Types.RD.Interop.V2;

namespace ELLEDEX.Monitor.CommandTypes
{
    /// <summary>
    /// Lets the object cross the pipe as a callback argument, serialized field by field.
    /// </summary>
    [Serializable]
    public class RDStartArguments
    {
        public int ClientAppVersion;

        public RDConnectionSettings RdConnectionSettings;
        public RDAgentSessionSettingsV2 Settings;

        public bool EnableLogging;
        public bool AskUserPermission;
        public bool AllowOnTimeout;
        public string ClientRequestIdentity;

        public int ClientLibV2Version;
        public bool SupportsUnexpected;
        public ulong ClientLibV2Features;

        public bool StatsEnabled;
        public string ClientInformation;

        public AuthenticationInformation AuthenticationInformation;
        
        public bool ShowBanner;
        public bool DisableDisconnnectButton;
        public bool HideRemoteSessions;

        public bool ShowStartNotification;
        public bool ShowEndNotification;
    }
}
