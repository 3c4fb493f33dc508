/// <summary>
/// English texts of the reboot prompt.
/// </summary>
internal static class Localization
{
    public const string RestartActionPrompt_FormText = "Restart Required";

    public const string RestartActionPrompt_RestartInProgressText = "Restart in progress...";

    /// <summary>
    /// {0} takes the count of minutes.
    /// </summary>
    public const string RestartActionPrompt_SnoozeText_Mins = "Snooze for {0} minutes";

    /// <summary>
    /// {0} takes the count of hours and {1} a suffix, such as the HrsPostfix below for plural
    /// counts.
    /// </summary>
    public const string RestartActionPrompt_SnoozeText_Hrs = "Snooze for {0} hour{1}";

    public const string RestartActionPrompt_SnoozeText_HrsPostfix = "s";
}
