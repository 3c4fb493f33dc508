using System;
using System.Windows.Forms;
using ELLEDEX.Monitor.Types.RebootPrompt;

/// <summary>
/// Shows the reboot prompt the way the agent's user-session helper does, for a reboot N minutes
/// away (N from the command line, 30 by default), and prints the action chosen.
/// </summary>
internal static class Program
{
    [STAThread]
    private static void Main(string[] args)
    {
        int minutes = args.Length > 0 ? int.Parse(args[0]) : 30;

        var settings = new RebootPromptSettings
        {
            RebootTime = DateTime.UtcNow.AddMinutes(minutes),
            PromptDisplayStartTime = DateTime.UtcNow,
        };

        EventHub.AddActionHandler(action =>
            Console.WriteLine(action.Action == RebootPromptSelectedActionType.Snoose
                ? action.Action + " " + action.TimeToSnooze
                : action.Action.ToString()));

        Application.EnableVisualStyles();
        Application.Run(new RebootPromptForm(settings));
    }
}
