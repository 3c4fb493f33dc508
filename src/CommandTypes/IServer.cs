/*
 * Declares what a local server offers its host: events it raises toward the publisher and user
 * agents, and calls that address one client by string identifier, one session by numeric id, or
 * all clients at once. Several calls report success as a bool.
 */
using System;
using System.Collections.Generic;
using ELLEDEX.Monitor.Types;

namespace ELLEDEX.Monitor.CommandTypes
{
    public interface IServer
    {
        // server to publisher
        event Server.RequestSupportDelegate OnRequestSupport;

        // server to user agent
        event Server.SendChatMessageDelegate OnSendChatMessage;

        // server to user agent
        event Server.SendCtrlAltDelete OnSendCtrlAltDelete;

        // server to user agent
        event Server.RemoteControlAccessChangeDelegate OnRemoteControlAccessChange;

        // server to user agent
        event Server.RemoteControlReportEventDelegate OnRemoteControlReportEvent;

        /// <summary>
        /// These two events use delegate types declared in LocalServer, not in Server like the
        /// events above.
        /// </summary>
        event LocalServer.ReportErrorsDelegate OnReportErrors;

        event LocalServer.UnexpectedDelegate OnUnexpected;

        int ClientsCount { get; }

        void StopAllClients();

        /// <summary>
        /// userAgentId is optional and defaults to null, so callers may simply call Lock().
        /// </summary>
        void Lock(string userAgentId = null);

        byte[] GetScreenshot(string clientIdentifier);

        UserAgent[] GetRegisteredUserAgents();

        UserAgent GetRegisteredUserAgent(string userAgentIdentifier);

        void EnableDisableTrayIcon(bool enable);

        void ChangeAgentSettings(SystemTrayMenuSettings settings);

        void DefaultCustomTrayIcon(bool useDefault, string iconHash);

        bool SendChatMessage(string clientIdentifier, string message, string from);

        void StopChat(string clientIdentifier);

        bool StartConsoleSession(RDStartArguments arguments);

        bool StartRDSession(RDStartArguments arguments);

        /// <summary>
        /// key is an out parameter, so an implementation must assign it even when returning false.
        /// </summary>
        bool StartPrivateSession(RDStartArguments arguments, string login, out string key);

        bool HasConsoleUserSession();

        void MoveMainFormToNewDesktop();

        ICollection<ProcessStatus> GetProcessStatuses(int sessionId, ICollection<ProcessCondition> conditions);

        bool UnloadRemoteDesktopDlls();

        TimeSpan UserIdleTime(int sessionId);

    }
}
