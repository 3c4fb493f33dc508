namespace ELLEDEX.Monitor.Types
{
    /// <summary>
    /// A module recorded as installed, with the version installed.
    /// </summary>
    public class InstalledServerModule
    {
        public int Id { get; set; }
        public string Version { get; set; }
    }
}
