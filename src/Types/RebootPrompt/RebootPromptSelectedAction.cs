using System;

namespace ELLEDEX.Monitor.Types.RebootPrompt
{
    /// <summary>
    /// What the user chose in the reboot prompt. TimeToSnooze holds meaning only for Snoose.
    /// </summary>
    [Serializable]
    public class RebootPromptSelectedAction
    {
        public RebootPromptSelectedActionType Action { get; set; }
        public TimeSpan TimeToSnooze { get; set; }
    }

    public enum RebootPromptSelectedActionType
    {
        Cancelled,
        RestartNow,
        Snoose,
    }
}
