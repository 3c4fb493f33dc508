/*
 * Keeps a table of connected user agents and relays their service calls to the events that the
 * host subscribes to. Agents are stored by identifier in a Hashtable guarded by its SyncRoot.
 * Lookups go through GetRegisteredUserAgent, which drops an agent whose registration is 15 or more
 * seconds old, so an agent stays listed only by calling RegisterUserAgent again before then. Bulk
 * operations first copy the identifiers, then look up each one and call its callback channel,
 * catching failures per agent so one dead agent does not stop the rest.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ServiceModel; // OperationContext
using ELLEDEX.Monitor.Types;
using ELLEDEX.Monitor.Types.Unexpected.Collect;
using ELLEDEX.Monitor.Types.RD.Event;
using System.Threading.Tasks;
using System.Diagnostics;

namespace ELLEDEX.Monitor.CommandTypes
{        
    public class LocalServer : ILocalServer, IDisposable
    {
        /// <summary>
        /// Each delegate mirrors one contract operation. Its event is raised by the matching
        /// service method, and for bool delegates the handler's answer goes back to the calling
        /// agent.
        /// </summary>
        public delegate bool RequestSupportDelegate(string source, string message, int priority);
        public delegate bool SendChatMessageDelegate(string userAgentIdentifier, string message);
        public delegate void SendCtrlAltDeleteDelegate();
        public delegate void OnRemoteControlAccessChangeDelegate(bool disabled);
        public delegate void ReportErrorsDelegate(string userAgentIdentifier, ErrorCode errorCode, string stack);
        public delegate bool UnexpectedDelegate(string userAgentIdentifier, EventEntry entry);
        public delegate void RemoteControlReportEventDelegate(string userAgentIdentifier, ReportEventRequest request);
        public delegate void UserAgentUnregisteredtEventDelegate(string userAgentIdentifier);

        public event RequestSupportDelegate OnRequestSupport;
        public event SendChatMessageDelegate OnSendChatMessage;
        public event SendCtrlAltDeleteDelegate OnSendCtrlAltDelete;
        public event OnRemoteControlAccessChangeDelegate OnRemoteControlAccessChange;
        public event ReportErrorsDelegate OnReportErrors;
        public event UnexpectedDelegate OnUnexpected;
        public event RemoteControlReportEventDelegate OnRemoteControlReportEvent;
        public event UserAgentUnregisteredtEventDelegate OnUserAgentUnregistered;

        /// <summary>
        /// Seconds an agent stays valid after its last registration. A lookup at exactly 15 seconds
        /// already counts as expired, because the comparisons use strict less-than.
        /// </summary>
        private static readonly int Timeout = 15;

        public int UserAgentsCount
        {
            // Counts every stored entry, including expired agents that no lookup or cleanup pass
            // has removed yet.
            get { return userAgents.Count; }
        }
        
        /// <summary>
        /// Maps agent identifier to UserAgent. Every read and write locks SyncRoot, because Server
        /// hosts this object with concurrent calls allowed.
        /// </summary>
        private Hashtable userAgents = new Hashtable();

        /// <summary>
        /// Current tray settings, applied to each newly registered agent and changed through
        /// EnableDisableTrayIcon and DefaultCustomTrayIcon. trayIconHash is only compared to detect
        /// a change.
        /// </summary>
        private bool trayIconEnabled;
        private bool useCustomTrayIcon = true;
        private string trayIconHash = string.Empty;

        public LocalServer(bool trayIconEnabled, bool useCustomTrayIcon)
        {
            this.trayIconEnabled = trayIconEnabled;
            this.useCustomTrayIcon = useCustomTrayIcon;
        }

        /// <summary>
        /// Adds an agent or replaces the entry with the same identifier, stamping the registration
        /// time and the callback of the calling session. It must run inside a service call, because
        /// it reads OperationContext.Current. Repeating the call refreshes the timestamp that keeps
        /// the agent from expiring.
        /// </summary>
        public void RegisterUserAgent(UserAgent userAgent)
        {
            if (userAgent == null)
                return;

            bool isNew = false;

            lock (userAgents.SyncRoot)
            {
                // Checked before the overwrite, so tray setup and the log entry happen only the
                // first time an identifier appears.
                isNew = !userAgents.ContainsKey(userAgent.Identifier);

                userAgent.LastReplyDateTime = DateTime.Now;
                userAgent.Callback = OperationContext.Current.GetCallbackChannel<ILocalServerCallback>();

                userAgents[userAgent.Identifier] = userAgent;
            }

            // These callback calls run outside the lock, so a slow agent does not hold up other
            // threads using the table. An exception here propagates out of this service call.
            if (isNew)
            {
                if (trayIconEnabled)
                    userAgent.Callback.SetTrayIconVisible();
                else
                    userAgent.Callback.SetTrayIconHidden();

                if (useCustomTrayIcon)
                    userAgent.Callback.SetTrayIconToCustom();
                else
                    userAgent.Callback.SetTrayIconToDefault();

                WriteLog("User agent " + userAgent.Identifier + " registered.");
            }
        }
        
        /// <summary>
        /// Returns the agent only if its timestamp is under Timeout seconds old, and removes a null
        /// or expired entry as a side effect, so lookups elsewhere in this class also prune.
        /// Example: for an agent registered at t=0, a call at t=14.9 returns it, and a call at t=15
        /// unregisters it and returns null. UnregisterUserAgent takes the same lock again on this
        /// thread, which Monitor allows.
        /// </summary>
        public UserAgent GetRegisteredUserAgent(string userAgentIdentifier)
        {
            lock (userAgents.SyncRoot)
            {
                if (userAgents.ContainsKey(userAgentIdentifier))
                {
                    UserAgent userAgent = (UserAgent) userAgents[userAgentIdentifier];

                    if (userAgent == null)
                    {
                        UnregisterUserAgent(userAgentIdentifier);
                        return null;
                    }

                    DateTime lastReplyDateTime = userAgent.LastReplyDateTime;
                    TimeSpan timeDiff = DateTime.Now - lastReplyDateTime;

                    if (timeDiff.TotalSeconds < Timeout)
                        return userAgent;

                    UnregisterUserAgent(userAgentIdentifier);
                }
            }
            
            return null;
        }

        /// <summary>
        /// Compares Name and login after ToLower, so the match ignores case, and returns the first
        /// fresh match. Unlike GetRegisteredUserAgent, it leaves expired entries in place.
        /// </summary>
        public UserAgent GetRegisteredUserAgentByLogin(string login)
        {
            lock (userAgents.SyncRoot)
            {
                foreach (UserAgent userAgent in userAgents.Values)
                {
                    // An agent that has not replied within the timeout is passed over, as in
                    // GetRegisteredUserAgent.
                    if (userAgent.Name.ToLower() == login.ToLower() && (DateTime.Now - userAgent.LastReplyDateTime).TotalSeconds < Timeout)
                    {
                        return userAgent;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the first fresh agent flagged as the console session, without pruning.
        /// StartConsoleSession polls this lookup.
        /// </summary>
        public UserAgent GetRegisteredUserAgentByActiveConsoleSession()
        {
            lock (userAgents.SyncRoot)
            {
                foreach (UserAgent userAgent in userAgents.Values)
                {
                    if (userAgent.IsConsoleSession && (DateTime.Now - userAgent.LastReplyDateTime).TotalSeconds < Timeout)
                    {
                        return userAgent;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Removing an unknown identifier does nothing. The unregistered event is raised on a
        /// thread-pool task, so handlers run apart from the lock and cannot block callers waiting
        /// on it. Any exception from the handler is only logged.
        /// </summary>
        public void UnregisterUserAgent(string userAgentIdentifier)
        {
            lock (userAgents.SyncRoot)
            {
                if (userAgents.ContainsKey(userAgentIdentifier))
                {
                    userAgents.Remove(userAgentIdentifier);

                    WriteLog("User agent " + userAgentIdentifier + " unregistered");

                    Task.Factory.StartNew(() =>
                    {
                        try
                        {
                            OnUserAgentUnregistered.Invoke(userAgentIdentifier);
                        }
                        catch (Exception ex)
                        {
                            WriteLog(ex.Message);
                        }
                    });
                }
            }
        }

        /// <summary>
        /// Asks the first active agent found for a screenshot. The order follows the Hashtable's
        /// key enumeration, so which agent answers is not fixed when several are active. Returns
        /// null when no agent qualifies.
        /// </summary>
        public byte[] GetDefaultScreenshot()
        {
            List<string> ids = GetRegisteredIdentifiers();
            
            foreach (string id in ids)
            {
                // Null for an agent unregistered or expired since the list was taken.
                UserAgent agent = GetRegisteredUserAgent(id);

                if (agent != null && agent.IsActive)
                {
                    return GetScreenshot(agent.Identifier);
                }
            }

            return null;
        }

        /// <summary>
        /// Null for a null identifier, an unknown or expired agent, a missing callback, or a
        /// failing callback call (which is logged).
        /// </summary>
        public byte[] GetScreenshot(string userAgentIdentifier)
        {
            if (userAgentIdentifier == null)
                return null;

            try
            {
                UserAgent userAgent = GetRegisteredUserAgent(userAgentIdentifier);
                
                if (userAgent == null || userAgent.Callback == null)
                    return null;

                return userAgent.Callback.GetScreenshot();
            }
            catch (Exception ex)
            {
                WriteLog(ex.ToString());
            }

            return null;
        }

        /// <summary>
        /// Called on each tick of Server's cleanup timer.
        /// </summary>
        public void ClearExpiredUserAgents()
        {
            List<string> ids = GetRegisteredIdentifiers();

            // Invokes GetRegisteredUserAgent to clear expired user agents.
            foreach (string id in ids)
            {
                GetRegisteredUserAgent(id);
            }
        }

        /// <summary>
        /// Tells each live agent to stop and then removes it. An exception for one agent is
        /// swallowed and the loop moves on, leaving that agent registered.
        /// </summary>
        public void StopAllUserAgents()
        {
            List<string> ids = GetRegisteredIdentifiers();

            foreach (string id in ids)
            {
                try
                {
                    UserAgent userAgent = GetRegisteredUserAgent(id);

                    if (userAgent != null && userAgent.Callback != null)
                    {
                        userAgent.Callback.Stop();

                        UnregisterUserAgent(id);
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// A null or empty identifier locks the desktop of every registered agent; otherwise only
        /// that one agent is locked. Unknown or expired agents and failing callbacks are skipped
        /// silently.
        /// </summary>
        public void Lock(string userAgentId = null)
        {
            var userAgentsToLock = new List<string>();
            
            if (!string.IsNullOrEmpty(userAgentId))
            {
                userAgentsToLock = new List<string> { userAgentId };
            }
            else
            {
                userAgentsToLock = GetRegisteredIdentifiers();
            }
            
            foreach (string id in userAgentsToLock)
            {
                try
                {
                    UserAgent userAgent = GetRegisteredUserAgent(id);

                    if (userAgent != null && userAgent.Callback != null)
                    {
                        userAgent.Callback.LockDesktop();
                    }
                }
                catch
                {
                }                
            }
        }

        /// <summary>
        /// Builds the list through GetRegisteredUserAgent, so expired agents are pruned and left
        /// out.
        /// </summary>
        public UserAgent[] GetRegisteredUserAgents()
        {
            List<UserAgent> userAgents = new List<UserAgent>();
            
            List<string> ids = GetRegisteredIdentifiers();

            foreach (string id in ids)
            {
                UserAgent userAgent = GetRegisteredUserAgent(id);

                if (userAgent != null)
                {
                    userAgents.Add(userAgent);
                }
            }

            return userAgents.ToArray();
        }

        /// <summary>
        /// Resolves a display name for the requester and passes it to OnRequestSupport. If the
        /// agent is not registered, an identifier beginning with support- is used with that text
        /// removed; for example, support-desk7 becomes desk7. With no handler, or when no name is
        /// found, the result is false; the no-name case is logged through the thrown exception.
        /// </summary>
        public bool RequestSupport(string userAgentIdentifier, string message, int priority)
        {
            try
            {
                if (OnRequestSupport == null)
                    return false;

                var userAgentName = GetRegisteredUserAgent(userAgentIdentifier)?.Name;

                if (string.IsNullOrWhiteSpace(userAgentName) && !string.IsNullOrWhiteSpace(userAgentIdentifier) && userAgentIdentifier.StartsWith("support-"))
                {
                    userAgentName = userAgentIdentifier.Replace("support-", string.Empty);
                }

                if (string.IsNullOrWhiteSpace(userAgentName))
                {
                    throw new Exception("Invalid user agent name.");
                }
                
                return OnRequestSupport?.Invoke(userAgentName, message, priority) ?? false;
            }
            catch (Exception ex)
            {
                WriteLog("Request support error: " + ex);
            }

            return false;
        }

        /// <summary>
        /// Forwards the request to subscribers and does nothing without one.
        /// </summary>
        public void DoSendCtrlAltDelete()
        {
            if (OnSendCtrlAltDelete != null)
                OnSendCtrlAltDelete();
        }

        /// <summary>
        /// Declared one-way in the contract, so the agent does not wait for the handler to finish.
        /// </summary>
        public void ChangeRemoteControlAccess(bool disabled)
        {
            OnRemoteControlAccessChange?.Invoke(disabled);
        }

        /// <summary>
        /// Forwards only from an agent that is registered and fresh. Otherwise, and also with no
        /// handler or on an exception, the agent gets false.
        /// </summary>
        public bool SendChatMessageFromUserAgent(string userAgentIdentifier, string message)
        {
            try
            {
                if (OnSendChatMessage != null)
                {
                    if (GetRegisteredUserAgent(userAgentIdentifier) != null)
                    {
                        return OnSendChatMessage(userAgentIdentifier, message);
                    }
                }
            }
            catch (Exception ex)
            {
                WriteLog("Request support error: " + ex);
            }

            return false;            
        }

        public bool HasConsoleUserSession()
        {
            UserAgent agent = GetConsoleUserAgent();
            return agent != null;
        }

        /// <summary>
        /// Starts with a blocking 5-second sleep. It then has the console agent move its main form
        /// and every live agent refresh its instance name. When no console agent is found, the
        /// method returns before the refresh step; an exception from the move is logged and the
        /// refresh still runs.
        /// </summary>
        public void MoveMainFormToNewDesktop()
        {
            // Delay the important stuff to give RDC agent time to setup.
            System.Threading.Thread.Sleep(TimeSpan.FromSeconds(5));

            // First ask the console agent to move the main form (where remote control will take place)
            try
            {
                UserAgent agent = GetConsoleUserAgent();
                
                if (agent == null || agent.Callback == null)
                {
                    WriteLog("No console agent...");
                    return;
                }

                agent.Callback.MoveMainForm();

                WriteLog("Successfully send move command to user agent.");
            }
            catch (Exception ex)
            {
                WriteLog(ex.ToString());
            }

            // Then ask all agents to refresh with new instance name.
            try
            {
                List<string> ids = GetRegisteredIdentifiers();

                foreach (string id in ids)
                {
                    try
                    {
                        UserAgent agent = GetRegisteredUserAgent(id);

                        if (agent != null && agent.Callback != null)
                        {
                            agent.Callback.RefreshInstanceName();
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                WriteLog(ex.ToString());
            }
        }

        /// <summary>
        /// Get process statuses from the user agent.
        /// This request is done from the service side in a long-run process (i.e. system tray).
        /// </summary>
        public ICollection<ProcessStatus> GetProcessStatuses(int sessionId, ICollection<ProcessCondition> conditions)
        {
            try
            {
                List<string> ids = GetRegisteredIdentifiers();

                // The first agent whose SessionId matches answers. An agent whose call throws is
                // logged, and the search continues with the next one. Null means no agent in that
                // session answered.
                foreach (string id in ids)
                {
                    try
                    {
                        var ua = GetRegisteredUserAgent(id);

                        if (ua?.Callback != null && ua.SessionId == sessionId)
                        {
                            return ua.Callback.CheckForProcessStatuses(conditions);
                        }
                    }
                    catch (Exception ex)
                    {
                        WriteLog(ex.ToString());
                    }
                }

                WriteLog($"Cannot check for process statuses in session {sessionId} because the user agent is not running.");

                return null;
            }
            catch (Exception ex)
            {
                WriteLog(ex.ToString());
            }

            return null;
        }

        /// <summary>
        /// Finds the console agent through GetRegisteredUserAgent, so unlike
        /// GetRegisteredUserAgentByActiveConsoleSession it removes expired entries met on the way.
        /// </summary>
        private UserAgent GetConsoleUserAgent()
        {
            List<string> ids = GetRegisteredIdentifiers();

            foreach (string id in ids)
            {
                UserAgent agent = GetRegisteredUserAgent(id);

                if (agent != null && agent.IsConsoleSession)
                    return agent;
            }

            return null;
        }

        /// <summary>
        /// Copies the keys under the lock. Callers can then iterate and call
        /// GetRegisteredUserAgent, which may remove entries, without changing the Hashtable during
        /// enumeration or holding the lock across callback calls.
        /// </summary>
        private List<string> GetRegisteredIdentifiers()
        {
            List<string> result = new List<string>();

            lock (userAgents.SyncRoot)
            {
                foreach (string key in userAgents.Keys)
                {
                    result.Add(key);
                }
            }

            return result;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// After this the table is null, so no other member of this object may be called.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (userAgents != null)
                {
                    lock (userAgents.SyncRoot)

                    {

                        userAgents.Clear();
                        userAgents = null;
                    }
                }                
            }
        }

        private static void WriteLog(string message)
        {
            TraceLog.Trace("LocalServer", message, false);
        }

        /// <summary>
        /// Unchanged values return early. The stored flag also decides the icon given to agents
        /// that register later, while the hash is kept only for this change check. Each live agent
        /// then gets the icon switch, with failures logged per agent.
        /// </summary>
        internal void DefaultCustomTrayIcon(bool useCustomTrayIcon, string trayIconHash)
        {
            // Ignore if there's no change.
            if (
                this.useCustomTrayIcon == useCustomTrayIcon &&
                this.trayIconHash == trayIconHash)
                return;

            // Save to local variable.
            this.useCustomTrayIcon = useCustomTrayIcon;
            this.trayIconHash = trayIconHash;

            List<string> ids = GetRegisteredIdentifiers();

            foreach (string id in ids)
            {
                UserAgent agent = GetRegisteredUserAgent(id);

                if (agent != null && agent.Callback != null)
                {
                    try
                    {
                        if (useCustomTrayIcon)
                            agent.Callback.SetTrayIconToCustom();
                        else
                            agent.Callback.SetTrayIconToDefault();
                    }
                    catch (Exception ex)
                    {
                        WriteLog(ex.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Like DefaultCustomTrayIcon: it returns when nothing changed, otherwise stores the flag
        /// for future registrations and pushes the visibility to every live agent.
        /// </summary>
        internal void EnableDisableTrayIcon(bool enable)
        {
            // Ignore if there's no change.
            if (trayIconEnabled == enable)
                return;

            // Save to local variable.
            trayIconEnabled = enable;

            // Send message to agents.
            List<string> ids = GetRegisteredIdentifiers();

            foreach (string id in ids)
            {
                UserAgent agent = GetRegisteredUserAgent(id);

                if (agent != null && agent.Callback != null)
                {
                    try
                    {
                        if (enable)
                            agent.Callback.SetTrayIconVisible();
                        else
                            agent.Callback.SetTrayIconHidden();
                    }
                    catch (Exception ex)
                    {
                        WriteLog(ex.ToString());
                    }
                }
            }
        }

        internal void ChangeAgentSettings(SystemTrayMenuSettings settings)
        {
            // ForEachUserAgent sends the settings to each live agent's callback and logs failures
            // per agent.
            ForEachUserAgent(ua => { ua.ChangeAgentSettings(settings); });
        }

        /// <summary>
        /// True means only that the callback was called. An exception from it is not caught here
        /// and reaches the caller.
        /// </summary>
        internal bool SendChatMessageToUserAgent(string clientIdentifier, string message, string from)
        {
            UserAgent userAgent = GetRegisteredUserAgent(clientIdentifier);

            if (userAgent != null && userAgent.Callback != null)
            {
                userAgent.Callback.SendChatMessageToUserAgent(message, from);
                return true;
            }

            return false;
        }

        internal void StopChat(string clientIdentifier)
        {
            UserAgent userAgent = GetRegisteredUserAgent(clientIdentifier);

            if (userAgent != null && userAgent.Callback != null)
            {
                userAgent.Callback.StopChat();
            }
        }

        /// <summary>
        /// Polls for up to 25 seconds for a fresh console-session agent, then starts remote desktop
        /// on it. Returns false when arguments is null or no agent appears in time.
        /// </summary>
        public bool StartConsoleSession(RDStartArguments arguments)
        {
            if (arguments == null)
                return false;

            UserAgent userAgent = WaitForUserAgent(GetRegisteredUserAgentByActiveConsoleSession, 25 * 1000);

            return userAgent != null && StartRemoteDesktop(userAgent, arguments);
        }

        public bool StartRDSession(RDStartArguments arguments)
        {
            if (arguments == null)
                return false;

            // The agent identifier comes from inside the session settings. An unknown or expired
            // identifier gives false without waiting.
            UserAgent userAgent = GetRegisteredUserAgent(arguments.Settings._s._s.AgentId);

            return StartRemoteDesktop(userAgent, arguments);
        }

        private bool StartRemoteDesktop(UserAgent userAgent, RDStartArguments arguments)
        {
            if (userAgent != null && userAgent.Callback != null)
            {
                userAgent.Callback.StartRemoteDesktop(arguments);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Waits up to 15 seconds for an agent whose Name matches the login. key receives the agent
        /// identifier whenever one is found, even when a missing callback makes the result false.
        /// </summary>
        public bool StartPrivateSession(RDStartArguments arguments, string login, out string key)
        {
            key = null;
            if (arguments == null)
                return false;

            UserAgent userAgent = WaitForUserAgent(() => GetRegisteredUserAgentByLogin(login), 15 * 1000);

            if (userAgent != null)
            {
                key = userAgent.Identifier;

                if (userAgent.Callback != null)
                {
                    userAgent.Callback.StartRemoteDesktop(arguments);

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Tries once immediately, then every 200 ms until it gets a result or reaches the time
        /// limit. With 25000 ms that is at most about 125 retries, and the last retry may finish a
        /// little past the limit. Using UtcNow keeps a local clock shift from changing the wait.
        /// </summary>
        private UserAgent WaitForUserAgent(Func<UserAgent> getUserAgent, int delayMilliseconds)
        {
            var userAgent = getUserAgent();

            var startTime = DateTime.UtcNow;
            while (userAgent == null && (DateTime.UtcNow - startTime).TotalMilliseconds < delayMilliseconds)
            {
                System.Threading.Thread.Sleep(200);
                userAgent = getUserAgent();
            }

            return userAgent;
        }

        /// <summary>
        /// Stops at the first agent that refuses or throws and returns false. Agents without a
        /// callback are skipped, so with no agents registered the result is true.
        /// </summary>
        internal bool UnloadRemoteDesktopDlls()
        {
            List<string> ids = GetRegisteredIdentifiers();

            foreach (string id in ids)
            {
                try
                {
                    var userAgent = GetRegisteredUserAgent(id);

                    if (userAgent != null && userAgent.Callback != null && !userAgent.Callback.UnloadRemoteDesktopDlls())
                    {
                        return false;
                    }
                }
                catch (Exception)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Handler exceptions are logged rather than returned to the agent.
        /// </summary>
        public void ReportErrors(string userAgentIdentifier, ErrorCode errorCode, string stack)
        {
            try
            {
                OnReportErrors?.Invoke(userAgentIdentifier, errorCode, stack);
            }
            catch (Exception ex)
            {
                WriteLog("OnReportErrors error: " + ex);
            }
        }

        /// <summary>
        /// The answer is true when no handler is subscribed or the handler throws.
        /// </summary>
        public bool ReportUnexpected(string userAgentIdentifier, EventEntry entry)
        {
            try
            {
                return OnUnexpected?.Invoke(userAgentIdentifier, entry) ?? true;
            }
            catch (Exception ex)
            {
                WriteLog("OnLog error: " + ex);
                return true;
            }
        }

        /// <summary>
        /// There is no try block here, so a handler exception propagates to the calling agent as a
        /// service fault.
        /// </summary>
        public void RemoteControlReportEventRequest(string userAgentIdentifier, ReportEventRequest request)
        {
            OnRemoteControlReportEvent?.Invoke(userAgentIdentifier, request);
        }

        private void ForEachUserAgent(Action<ILocalServerCallback> userAgentAction)
        {
            if (userAgentAction == null)
            {
                return;
            }

            // Works on a snapshot of identifiers, so agents that register during the loop are not
            // included.
            List<string> ids = GetRegisteredIdentifiers();

            foreach (string id in ids)
            {
                var agent = GetRegisteredUserAgent(id);

                if (agent?.Callback != null)
                {
                    try
                    {
                        userAgentAction(agent.Callback);
                    }
                    catch (Exception ex)
                    {
                        WriteLog(ex.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// The first live agent in the session answers, and a throwing agent is logged and skipped.
        /// With no answer, the result is TimeSpan.MaxValue.
        /// </summary>
        public TimeSpan GetUserIdleTime(int sessionId)
        {
            List<string> ids = GetRegisteredIdentifiers();

            foreach (string id in ids)
            {
                try
                {
                    var ua = GetRegisteredUserAgent(id);

                    if (ua?.Callback != null && ua.SessionId == sessionId)
                    {
                        return ua.Callback.GetUserIdleTime();
                    }

                }
                catch (Exception ex)
                {
                    WriteLog(ex.ToString());
                }
            }

            WriteLog($"Cannot check for GetUserIdleTime in session {sessionId} because the user agent is not running.");

            return TimeSpan.MaxValue;
        }
    }
}
