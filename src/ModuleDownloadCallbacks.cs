using System.Collections.Generic;
using ELLEDEX.Monitor.Configuration;
using ELLEDEX.Monitor.Types;

/// <summary>
/// The module downloader's reads and writes of the installed module list, kept in the agent's settings.
/// </summary>
internal sealed class ModuleDownloadCallbacks
{
    public static readonly ModuleDownloadCallbacks Instance = new ModuleDownloadCallbacks();

    internal ICollection<InstalledServerModule> GetInstalledServerModules()
    {
        return RuntimeSettings.InstalledServerModules;
    }

    internal void SetInstalledServerModules(ICollection<InstalledServerModule> modules)
    {
        RuntimeSettings.InstalledServerModules = modules;
    }
}
