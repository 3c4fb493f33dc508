/*
 * Shows a fixed dialog with no control box that downloads and installs one module on a background
 * worker once the window is shown. The worker's progress moves the bar on the UI thread; at the
 * end the dialog either reports the error and closes with Cancel, or marks completion and then
 * closes with OK or waits for the Close button, as closeWhenInstalled says.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ELLEDEX.Monitor.Service.Configuration;
using ELLEDEX.Monitor.Types;

/// <summary>
/// Downloads and installs one module with a progress bar, reports a failure, and closes.
/// </summary>
public class ModuleInstallDialog : Form
{
    private readonly ServerModuleType moduleType;
    private readonly bool closeWhenInstalled;
    private readonly Label status = new Label { Location = new Point(12, 12), Size = new Size(336, 20) };
    private readonly ProgressBar progress = new ProgressBar { Location = new Point(12, 38), Size = new Size(336, 18) };
    private readonly Button closeButton = new Button { Text = "Close", Location = new Point(273, 68), Enabled = false, DialogResult = DialogResult.OK };
    private readonly BackgroundWorker worker = new BackgroundWorker { WorkerReportsProgress = true };

    public ModuleInstallDialog(ServerModuleType moduleType, ModuleDownloader downloader, bool closeWhenInstalled)
    {
        this.moduleType = moduleType;
        this.closeWhenInstalled = closeWhenInstalled;

        this.Text = "Module Required";
        this.ClientSize = new Size(360, 102);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.StartPosition = FormStartPosition.CenterParent;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.ControlBox = false;
        this.Controls.AddRange(new Control[] { this.status, this.progress, this.closeButton });
        this.status.Text = "Downloading the " + moduleType.Name + " module...";

        // Runs on a worker thread with ReportProgress as the downloader's callback, so the
        // percentages it passes must stay within 0 to 100, the bar's range.
        this.worker.DoWork += (sender, e) => downloader.DownloadAndInstall(moduleType, this.worker.ReportProgress);
        this.worker.ProgressChanged += (sender, e) => this.progress.Value = e.ProgressPercentage;
        this.worker.RunWorkerCompleted += this.OnInstalled;
        // Starting in Shown rather than the constructor means progress and completion events
        // arrive only once the window exists.
        this.Shown += (sender, e) => this.worker.RunWorkerAsync();
    }

    private void OnInstalled(object sender, RunWorkerCompletedEventArgs e)
    {
        // An exception thrown by the download arrives here as e.Error; setting DialogResult closes
        // the modal dialog.
        if (e.Error != null)
        {
            MessageBox.Show(this, "The " + this.moduleType.Name + " module could not be installed: " + e.Error.Message, "Module Required", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            this.DialogResult = DialogResult.Cancel;
            return;
        }

        this.progress.Value = 100;
        this.status.Text = "The " + this.moduleType.Name + " module has been installed.";
        if (this.closeWhenInstalled)
            this.DialogResult = DialogResult.OK;
        else
            this.closeButton.Enabled = true;
    }
}
