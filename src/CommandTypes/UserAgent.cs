/*
 * Public fields describing one registered agent. StartDateTime is set at construction.
 * LastReplyDateTime and Callback are overwritten by LocalServer on every registration, and that
 * timestamp decides when the agent expires.
 */
using System;
using ELLEDEX.Monitor.Types;

namespace ELLEDEX.Monitor.CommandTypes
{
    public class UserAgent
    {
        public string Identifier;
        public string Name;
        public bool IsLocked;
        public DateTime StartDateTime;
        public DateTime LastReplyDateTime;
        public ILocalServerCallback Callback;

        public bool IsActive = true;
        public string Description = "Active";

        public int Width;
        public int Height;

        public bool IsConsoleSession;
        public int SessionId;

        public UserAgentStatus Status;

        public UserAgent()
        {
            StartDateTime = DateTime.Now;
        }
    }
}
