using System.Collections.Generic;
using ELLEDEX.Monitor.Configuration;
using ELLEDEX.Monitor.Types;

/// <summary>
/// The module downloader's reads and writes of the installed module list, kept in the agent's settings.
/// </summary>
internal sealed class ModuleDownloadCallbacks
{
    public static readonly ModuleDownloadCallbacks clc = new ModuleDownloadCallbacks();

    internal ICollection<InstalledServerModule> cxq()
    {
        return RuntimeSettings.InstalledServerModules;
    }

    internal void clj(ICollection<InstalledServerModule> modules)
    {
        RuntimeSettings.InstalledServerModules = modules;
    }
}
