using System.Windows.Forms;

namespace ELLEDEX.Monitor.CloudManagement.Azure.Utils
{
    /// <summary>
    /// The folder and file dialogs of the panel. Each returns null when the user cancels.
    /// </summary>
    static class DialogHelper
    {
        public static string GetFolderDialogResult()
        {
            using (var dialog = new FolderBrowserDialog())
            {
                return dialog.ShowDialog() == DialogResult.OK ? dialog.SelectedPath : null;
            }
        }

        public static string GetOpenFileDialogResult(string filter)
        {
            using (var dialog = new OpenFileDialog { Filter = filter })
            {
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : null;
            }
        }
    }
}
