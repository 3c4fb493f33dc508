using System;
using System.Drawing;
using System.Windows.Forms;
using ELLEDEX.Monitor.CloudManagement.Azure;

/// <summary>
/// A host window for the Azure settings panel, listing the messages of its connection test.
/// </summary>
internal static class Program
{
    [STAThread]
    private static void Main()
    {
        Application.EnableVisualStyles();

        var panel = new AzureConfiguration { Dock = DockStyle.Top };
        var messages = new ListBox { Dock = DockStyle.Fill };
        var form = new Form { Text = "Windows Azure", ClientSize = new Size(640, 440) };
        form.Controls.Add(messages);
        form.Controls.Add(panel);

        panel.OnConfigurationTested += (message, isEnded, isError) =>
            messages.Items.Add((isError ? "ERROR: " : "") + message);

        Application.Run(form);
    }
}
