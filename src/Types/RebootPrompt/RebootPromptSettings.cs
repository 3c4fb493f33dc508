using System;

namespace ELLEDEX.Monitor.Types.RebootPrompt
{
    /// <summary>
    /// Both times are in UTC. A null reboot time means no countdown is shown; a null display start
    /// measures the progress from the time the prompt shows.
    /// </summary>
    [Serializable]
    public class RebootPromptSettings
    {
        public DateTime? RebootTime { get; set; }
        public DateTime? PromptDisplayStartTime { get; set; }
    }
}
