namespace ELLEDEX.Monitor.Types
{
    /// <summary>
    /// A module the agent can download from the server. Id is the number the server knows it by.
    /// </summary>
    public sealed class ServerModuleType
    {
        public static readonly ServerModuleType ERA = new ServerModuleType(1, "ERA");
        public static readonly ServerModuleType LoginProvider = new ServerModuleType(2, "Login Provider");
        public static readonly ServerModuleType RemoteDesktopAgent = new ServerModuleType(3, "Remote Desktop Agent");
        public static readonly ServerModuleType RemoteControlAgent = new ServerModuleType(4, "Remote Control Agent");
        public static readonly ServerModuleType StorageCraft = new ServerModuleType(5, "StorageCraft");
        public static readonly ServerModuleType WSUS = new ServerModuleType(6, "WSUS");

        private ServerModuleType(int id, string name)
        {
            this.Id = id;
            this.Name = name;
        }

        public int Id { get; }
        public string Name { get; }
    }
}
