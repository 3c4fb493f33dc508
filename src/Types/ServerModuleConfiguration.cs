namespace ELLEDEX.Monitor.Types
{
    /// <summary>
    /// Where a module's files go, and the file that shows the module is already on disk.
    /// </summary>
    public class ServerModuleConfiguration
    {
        public ServerModuleType Type { get; set; }
        public string InstallPath { get; set; }
        public string DetectionFile { get; set; }
    }
}
