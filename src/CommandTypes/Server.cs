/*
 * Hosts a single LocalServer instance as the ILocalServer service on a local named pipe and gives
 * the rest of the program a facade over it. Events raised by LocalServer are re-raised as Server's
 * own events, and most public methods hand the call straight to that instance. A 5-second timer
 * prunes expired agents between calls. Dispose tears down the timer, the event wiring, the
 * LocalServer and the host, in that order.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Timers;
using System.Xml;
using ELLEDEX.Monitor.Types;
using ELLEDEX.Monitor.Types.Unexpected.Collect;
using ELLEDEX.Monitor.Types.RD.Event;

namespace ELLEDEX.Monitor.CommandTypes
{
    public class Server : IServer, IDisposable
    {
        public delegate bool RequestSupportDelegate(string source, string message, int priority);
        public delegate bool SendChatMessageDelegate(string userAgentIdentifier, string message);
        public delegate void SendCtrlAltDelete();
        public delegate void RemoteControlAccessChangeDelegate(bool disabled);
        public delegate void RemoteControlReportEventDelegate(string userAgentIdentifier, ReportEventRequest request);
        public delegate void UserAgentUnregisteredtEventDelegate(string userAgentIdentifier);

        public const int RD_AGENT_VERSION = 2;

        /// <summary>
        /// The address the service endpoint listens on; agents must connect to this same address.
        /// </summary>
        public const string PipeName = "net.pipe://localhost/PWYPCMonitorServer";

        public event RequestSupportDelegate OnRequestSupport;
        public event SendChatMessageDelegate OnSendChatMessage;
        public event SendCtrlAltDelete OnSendCtrlAltDelete;
        public event RemoteControlAccessChangeDelegate OnRemoteControlAccessChange;
        public event RemoteControlReportEventDelegate OnRemoteControlReportEvent;
        public event UserAgentUnregisteredtEventDelegate OnUserAgentUnregistered;

        /// <summary>
        /// Reuses LocalServer's delegate types, so these events have the same signatures as the
        /// LocalServer events they are forwarded from.
        /// </summary>
        public event LocalServer.ReportErrorsDelegate OnReportErrors;
        public event LocalServer.UnexpectedDelegate OnUnexpected;

        private ServiceHost serverHost;
        private LocalServer localInstance;
        private System.Timers.Timer cleanUpTimer;

        /// <summary>
        /// Zero once disposed; otherwise LocalServer's stored count, which can include expired
        /// agents not yet pruned.
        /// </summary>
        public int ClientsCount
        {
            get
            {
                if (localInstance == null)
                    return 0;
                else
                    return localInstance.UserAgentsCount;
            }
        }

        /// <summary>
        /// LocalServer's events are wired to this object before the host opens, so the first
        /// incoming agent call already reaches Server's forwarding handlers.
        /// </summary>
        public Server(bool trayIconEnabled, bool useCustomTrayIcon)
        {
            cleanUpTimer = new System.Timers.Timer(5000);
            cleanUpTimer.Elapsed += new ElapsedEventHandler(cleanUpTimer_Elapsed);
            cleanUpTimer.Start();

            localInstance = new LocalServer(trayIconEnabled, useCustomTrayIcon);
            localInstance.OnRequestSupport += new LocalServer.RequestSupportDelegate(localInstance_OnRequestSupport);
            localInstance.OnSendChatMessage += new LocalServer.SendChatMessageDelegate(localInstance_OnSendChatMessage);
            localInstance.OnSendCtrlAltDelete += new LocalServer.SendCtrlAltDeleteDelegate(localInstance_OnSendCtrlAltDelete);
            localInstance.OnRemoteControlAccessChange += new LocalServer.OnRemoteControlAccessChangeDelegate(localInstance_OnRemoteControlAccessChange);
            localInstance.OnReportErrors += new LocalServer.ReportErrorsDelegate(localInstance_OnReportErrors);
            localInstance.OnUnexpected += new LocalServer.UnexpectedDelegate(localInstance_OnUnexpected);
            localInstance.OnRemoteControlReportEvent += new LocalServer.RemoteControlReportEventDelegate(LocalInstance_OnRemoteControlReportEvent);
            localInstance.OnUserAgentUnregistered += new LocalServer.UserAgentUnregisteredtEventDelegate(LocalInstance_OnUserAgentUnregistered);

            // Passing an instance makes every session share this one LocalServer, which is why the
            // behavior below must be InstanceContextMode.Single.
            serverHost = new ServiceHost(localInstance);
            serverHost.AddServiceEndpoint(typeof(ILocalServer), GetBinding(), PipeName);

            ServiceBehaviorAttribute serviceBehavior = (ServiceBehaviorAttribute)serverHost.Description.Behaviors[typeof(ServiceBehaviorAttribute)];
            // Multiple lets calls from different agents run at the same time, which is why
            // LocalServer guards its table with a lock.
            serviceBehavior.ConcurrencyMode = ConcurrencyMode.Multiple;
            serviceBehavior.InstanceContextMode = InstanceContextMode.Single;

            // A host that cannot open leaves nothing running: the timer and the local server are
            // released before the error is passed on.
            try
            {
                serverHost.Open();
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        private void LocalInstance_OnUserAgentUnregistered(string userAgentIdentifier)
        {
            OnUserAgentUnregistered?.Invoke(userAgentIdentifier);
        }

        private void localInstance_OnRemoteControlAccessChange(bool disabled)
        {
            OnRemoteControlAccessChange?.Invoke(disabled);
        }

        private void LocalInstance_OnRemoteControlReportEvent(string userAgentIdentifier, ReportEventRequest request)
        {
            OnRemoteControlReportEvent?.Invoke(userAgentIdentifier, request);
        }

        /// <summary>
        /// With no subscriber, an unexpected-event report is answered true, matching LocalServer's
        /// default.
        /// </summary>
        private bool localInstance_OnUnexpected(string userAgentIdentifier, EventEntry entry)
        {
            return OnUnexpected?.Invoke(userAgentIdentifier, entry) ?? true;
        }

        private void localInstance_OnReportErrors(string userAgentIdentifier, ErrorCode errorCode, string stack)
        {
            OnReportErrors?.Invoke(userAgentIdentifier, errorCode, stack);
        }


        /// <summary>
        /// Raised only when someone subscribes; otherwise the request is dropped.
        /// </summary>
        private void localInstance_OnSendCtrlAltDelete()
        {
            if (OnSendCtrlAltDelete != null)
                OnSendCtrlAltDelete();
        }

        /// <summary>
        /// Without a subscriber, support requests and chat messages are answered false.
        /// </summary>
        private bool localInstance_OnRequestSupport(string source, string message, int priority)
        {
            return OnRequestSupport != null && OnRequestSupport(source, message, priority);
        }

        private bool localInstance_OnSendChatMessage(string userSessionIdentifier, string message)
        {
            return OnSendChatMessage != null && OnSendChatMessage(userSessionIdentifier, message);
        }

        /// <summary>
        /// The public members from here on pass the call to the LocalServer instance and cannot be
        /// used after Dispose, when it is null.
        /// </summary>
        public void StopAllClients()
        {
            localInstance.StopAllUserAgents();
        }

        /// <summary>
        /// A null or empty identifier locks every registered agent.
        /// </summary>
        public void Lock(string userAgentId = null)
        {
            localInstance.Lock(userAgentId);
        }

        /// <summary>
        /// Null for an unknown or expired agent, or on any failure, which LocalServer logs.
        /// </summary>
        public byte[] GetScreenshot(string clientIdentifier)
        {
            return localInstance.GetScreenshot(clientIdentifier);
        }

        public UserAgent[] GetRegisteredUserAgents()
        {
            return localInstance.GetRegisteredUserAgents();
        }

        /// <summary>
        /// Looking up an expired agent removes it and returns null.
        /// </summary>
        public UserAgent GetRegisteredUserAgent(string userAgentIdentifier)
        {
            return localInstance.GetRegisteredUserAgent(userAgentIdentifier);
        }

        public void EnableDisableTrayIcon(bool enable)
        {
            localInstance.EnableDisableTrayIcon(enable);
        }

        public void ChangeAgentSettings(SystemTrayMenuSettings settings)
        {
            localInstance.ChangeAgentSettings(settings);
        }

        public void DefaultCustomTrayIcon(bool useDefault, string iconHash)
        {
            localInstance.DefaultCustomTrayIcon(useDefault, iconHash);
        }

        public bool SendChatMessage(string clientIdentifier, string message, string from)
        {
            return localInstance.SendChatMessageToUserAgent(clientIdentifier, message, from);
        }

        public void StopChat(string clientIdentifier)
        {
            localInstance.StopChat(clientIdentifier);
        }

        /// <summary>
        /// Waits up to 25 seconds inside LocalServer for a console agent, so the calling thread is
        /// blocked meanwhile.
        /// </summary>
        public bool StartConsoleSession(RDStartArguments arguments)
        {
            return localInstance.StartConsoleSession(arguments);
        }

        public bool StartRDSession(RDStartArguments arguments)
        {
            return localInstance.StartRDSession(arguments);
        }

        public bool StartPrivateSession(RDStartArguments arguments, string login, out string key)
        {
            return localInstance.StartPrivateSession(arguments, login, out key);
        }

        public bool HasConsoleUserSession()
        {
            return localInstance.HasConsoleUserSession();
        }

        /// <summary>
        /// Blocks for at least the 5-second delay inside LocalServer.
        /// </summary>
        public void MoveMainFormToNewDesktop()
        {
            localInstance.MoveMainFormToNewDesktop();
        }

        /// <summary>
        /// Null when no agent in that session answers.
        /// </summary>
        public ICollection<ProcessStatus> GetProcessStatuses(int sessionId, ICollection<ProcessCondition> conditions)
        {
            return localInstance.GetProcessStatuses(sessionId, conditions);
        }

        /// <summary>
        /// False as soon as one agent refuses or throws.
        /// </summary>
        public bool UnloadRemoteDesktopDlls()
        {
            return localInstance.UnloadRemoteDesktopDlls();
        }

        /// <summary>
        /// TimeSpan.MaxValue when no agent in that session answers.
        /// </summary>
        public TimeSpan UserIdleTime(int sessionId)
        {
            return localInstance.GetUserIdleTime(sessionId);
        }

        private void cleanUpTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Stopping the timer during the pass keeps two pruning passes from overlapping when
            // one runs longer than the 5-second interval, since Elapsed is raised on thread-pool
            // threads.
            cleanUpTimer.Stop();

            localInstance.ClearExpiredUserAgents();

            cleanUpTimer.Start();
        }

        /// <summary>
        /// Raises every size and reader quota to Int32.MaxValue, so large replies such as
        /// screenshot byte arrays are not rejected by the binding's small defaults. MaxBufferSize
        /// is kept equal to MaxReceivedMessageSize, as buffered transfer requires.
        /// </summary>
        private static Binding GetBinding()
        {
            XmlDictionaryReaderQuotas quotas = new XmlDictionaryReaderQuotas();
            quotas.MaxStringContentLength = Int32.MaxValue;
            quotas.MaxArrayLength = Int32.MaxValue;
            quotas.MaxBytesPerRead = Int32.MaxValue;
            quotas.MaxDepth = Int32.MaxValue;
            quotas.MaxNameTableCharCount = Int32.MaxValue;

            NetNamedPipeBinding namedPipeBinding = new NetNamedPipeBinding();
            namedPipeBinding.MaxBufferPoolSize = Int32.MaxValue ;
            namedPipeBinding.MaxBufferSize = Int32.MaxValue;
            namedPipeBinding.MaxReceivedMessageSize = Int32.MaxValue;
            namedPipeBinding.ReaderQuotas = quotas;

            return namedPipeBinding;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Each part is nulled after release, so a second call skips it. The constructor also calls
        /// this when the host fails to open.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The timer goes first, so no pruning pass runs against a LocalServer being
                // disposed.
                if (cleanUpTimer != null)
                {
                    cleanUpTimer.Elapsed -= new ElapsedEventHandler(cleanUpTimer_Elapsed);
                    cleanUpTimer.Stop();
                    cleanUpTimer.Dispose();
                    cleanUpTimer = null;
                }

                if (localInstance != null)
                {
                    // Removal with new delegate instances works because delegates compare equal by
                    // target and method.
                    localInstance.OnRequestSupport -= new LocalServer.RequestSupportDelegate(localInstance_OnRequestSupport);
                    localInstance.OnSendChatMessage -= new LocalServer.SendChatMessageDelegate(localInstance_OnSendChatMessage);
                    localInstance.OnSendCtrlAltDelete -= new LocalServer.SendCtrlAltDeleteDelegate(localInstance_OnSendCtrlAltDelete);
                    localInstance.OnRemoteControlAccessChange -= new LocalServer.OnRemoteControlAccessChangeDelegate(localInstance_OnRemoteControlAccessChange);
                    localInstance.OnReportErrors -= new LocalServer.ReportErrorsDelegate(localInstance_OnReportErrors);
                    localInstance.OnUnexpected -= new LocalServer.UnexpectedDelegate(localInstance_OnUnexpected);
                    localInstance.OnRemoteControlReportEvent -= new LocalServer.RemoteControlReportEventDelegate(LocalInstance_OnRemoteControlReportEvent);
                    localInstance.OnUserAgentUnregistered -= new LocalServer.UserAgentUnregisteredtEventDelegate(LocalInstance_OnUserAgentUnregistered);
                    // Disposing LocalServer clears its agent table without sending anything to the
                    // agents still connected.
                    localInstance.Dispose();
                    localInstance = null;
                }

                if (serverHost != null)
                {
                    try
                    {
                        // Close can throw on a faulted host; Abort then releases it without a
                        // graceful shutdown.
                        serverHost.Close();
                    }
                    catch
                    {
                        serverHost.Abort();
                    }

                    serverHost = null;
                }                
            }
        }
    }
}
