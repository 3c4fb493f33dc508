/*
 * Declares the service contract that user agents call over a duplex session. ILocalServerCallback
 * is the channel the server uses to call back into each agent. LocalServer implements the
 * contract, and Server hosts that implementation on a named pipe.
 */
using System;
using System.ServiceModel;
using ELLEDEX.Monitor.Types;
using ELLEDEX.Monitor.Types.Unexpected.Collect;
using ELLEDEX.Monitor.Types.RD.Event;

namespace ELLEDEX.Monitor.CommandTypes
{
    /// <summary>
    /// SessionMode.Required gives every client a session, which the duplex callback needs:
    /// RegisterUserAgent takes each agent's callback channel from the calling session.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required, CallbackContract = typeof(ILocalServerCallback))]
    public interface ILocalServer
    {
        [OperationContract]
        void RegisterUserAgent(UserAgent userAgent);

        [OperationContract]
        void UnregisterUserAgent(string userAgentIdentifier);

        [OperationContract]
        bool RequestSupport(string userAgentIdentifier, string message, int priority);

        [OperationContract]
        bool SendChatMessageFromUserAgent(string userAgentIdentifier, string message);

        [OperationContract]
        void DoSendCtrlAltDelete();

        /// <summary>
        /// One-way, so the calling agent does not wait for the server to handle the change and gets
        /// no reply.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void ChangeRemoteControlAccess(bool disabled);

        [OperationContract]
        void ReportErrors(string userAgentIdentifier, ErrorCode errorCode, string stack);

        [OperationContract]
        bool ReportUnexpected(string userAgentIdentifier, EventEntry entry);

        [OperationContract]
        void RemoteControlReportEventRequest(string userAgentIdentifier, ReportEventRequest request);

        [OperationContract]
        TimeSpan GetUserIdleTime(int sessionId);
    }
}
