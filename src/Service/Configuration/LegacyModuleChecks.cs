using System;
using System.Collections.Generic;
using System.IO;
using ELLEDEX.Monitor.Types;

namespace ELLEDEX.Monitor.Service.Configuration
{
    /// <summary>
    /// Modules live in the agent's data folder, one folder each; a module installed before the
    /// installed list was kept is recognised by its main assembly in that folder.
    /// </summary>
    public static class LegacyModuleChecks
    {
        public static ICollection<ServerModuleConfiguration> GetServerModuleConfigurations()
        {
            string modules = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), GlobalBuildConfig.PathSafeProductName, "Modules");

            return new List<ServerModuleConfiguration>
            {
                Module(modules, ServerModuleType.ERA, "ERA", "ERA.dll"),
                Module(modules, ServerModuleType.LoginProvider, "LoginProvider", "LoginProvider.dll"),
                Module(modules, ServerModuleType.RemoteDesktopAgent, "RemoteDesktop", "RDAgent.exe"),
                Module(modules, ServerModuleType.RemoteControlAgent, "RemoteControl", "RCAgent.exe"),
                Module(modules, ServerModuleType.StorageCraft, "StorageCraft", "StorageCraft.dll"),
                Module(modules, ServerModuleType.WSUS, "WSUS", "WSUS.dll"),
            };
        }

        private static ServerModuleConfiguration Module(string modules, ServerModuleType type, string folder, string detectionFile)
        {
            return new ServerModuleConfiguration { Type = type, InstallPath = Path.Combine(modules, folder), DetectionFile = detectionFile };
        }
    }
}
