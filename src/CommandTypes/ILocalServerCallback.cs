using System.ServiceModel;
using System;
using System.Collections.Generic;
using ELLEDEX.Monitor.Types;

namespace ELLEDEX.Monitor.CommandTypes
{
    /// <summary>
    /// Callback contract the local service uses to drive a per-user desktop helper. Members marked
    /// one-way return at once and report no helper-side failure to the caller.
    /// </summary>
    [ServiceContract()]
    public interface ILocalServerCallback
    {
        /// <summary>
        /// Request-reply, so the caller blocks until the helper returns the image bytes.
        /// </summary>
        [OperationContract()]
        byte[] GetScreenshot();

        // server to client
        [OperationContract(IsOneWay = true)]
        void Stop();

        // server to client/publisher to distribution point
        [OperationContract(IsOneWay = true)]
        void SetTrayIconVisible();

        // server to client/publisher to distribution point
        [OperationContract(IsOneWay = true)]
        void SetTrayIconHidden();

        // server to client
        [OperationContract()]
        bool LockDesktop();

        // server to client
        [OperationContract(IsOneWay = true)]
        void SendChatMessageToUserAgent(string message, string from);

        // server to client
        [OperationContract(IsOneWay = true)]
        void StopChat();

        // server to client
        [OperationContract(IsOneWay = true)]
        void StartRemoteDesktop(RDStartArguments arguments);

        // server to client
        [OperationContract(IsOneWay = true)]
        void MoveMainForm();

        // server to client
        [OperationContract(IsOneWay = true)]
        void RefreshInstanceName();

        // server to client
        [OperationContract()]
        ICollection<ProcessStatus> CheckForProcessStatuses(ICollection<ProcessCondition> conditions);

        // server to client
        [OperationContract()]
        bool UnloadRemoteDesktopDlls();

        //server to client/publisher to distribution point
        [OperationContract(IsOneWay = true)]
        void SetTrayIconToCustom();

        //server to client/publisher to distribution point
        [OperationContract(IsOneWay = true)]
        void SetTrayIconToDefault();

        /// <summary>
        /// Not one-way marked as server-to-client only; carries tray menu settings to the helper.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void ChangeAgentSettings(SystemTrayMenuSettings settings);

        /// <summary>
        /// Request-reply; idle time is measured in the helper's own desktop session.
        /// </summary>
        [OperationContract()]
        TimeSpan GetUserIdleTime();
    }
}
