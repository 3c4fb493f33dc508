namespace ELLEDEX.Monitor.Types
{
    /// <summary>
    /// What the server says of a module it offers: its newest version and where to download it.
    /// </summary>
    public class ServerModuleInfo
    {
        public int Id { get; set; }
        public string Version { get; set; }
        public string DownloadUrl { get; set; }
    }
}
