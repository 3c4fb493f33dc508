using System;
using System.Windows.Forms;

/// <summary>
/// The Manager: the agent's settings window.
/// </summary>
internal static class Program
{
    [STAThread]
    private static void Main()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        Application.Run(new MonitorSettingsForm());
    }
}
