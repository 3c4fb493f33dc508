/*
 * Decides whether server modules are installed or offered, and downloads and unpacks them. All of
 * its data comes from a ModuleDownloaderConfiguration: the installed list through its getter,
 * server module info through its on-demand function, and each module's folder from its module
 * configurations. Two static caches keyed by module id are shared by every instance in the
 * process, each guarded by a lock on itself. The installed list is cached per instance.
 * DownloadAndInstall updates both the installed list and the state cache, so a later
 * IsModuleInstalled call sees the module at once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using ELLEDEX.Monitor.Types;

namespace ELLEDEX.Monitor.Service.Configuration
{
    /// <summary>
    /// Tells whether a module is installed or offered by the server, and downloads and installs it.
    /// </summary>
    public class ModuleDownloader
    {
        /// <summary>
        /// Holds the last IsModuleInstalled answer for each module id with no expiry; entries are
        /// replaced only by later checks or installs.
        /// </summary>
        private static readonly Dictionary<int, bool> ServerModuleStateCache = new Dictionary<int, bool>();
        /// <summary>
        /// Holds server info per module id together with the UTC time it was fetched. A null info
        /// is stored too, so a module the server does not offer is not asked about again until the
        /// entry expires.
        /// </summary>
        private static readonly Dictionary<int, KeyValuePair<DateTime, ServerModuleInfo>> ServerModuleInfoCache = new Dictionary<int, KeyValuePair<DateTime, ServerModuleInfo>>();

        private readonly ModuleDownloaderConfiguration configuration;
        private ICollection<InstalledServerModule> installedModules;
        /// <summary>
        /// This is the UTC time of the last read or write of installedModules, measured against
        /// InstalledServerModulesCache.
        /// </summary>
        private DateTime installedModulesRead;

        public ModuleDownloader(ModuleDownloaderConfiguration configuration)
        {
            this.configuration = configuration;
        }

        /// <summary>
        /// A module is installed when the installed list holds it or, with legacy checks, when its
        /// detection file is in its folder. Requiring the newest version also compares the recorded
        /// version with the server's, where the server offers the module.
        /// </summary>
        public bool IsModuleInstalled(ServerModuleType type, bool includeLegacyChecks, bool requireNewestVersion)
        {
            bool installed;
            lock (ServerModuleStateCache)
            {
                // A cached answer is returned before the other arguments are looked at, so a true
                // stored by a check without a version requirement also answers a later call that
                // requires the newest version.
                if (!this.configuration.IgnoreServerModuleStateCache && ServerModuleStateCache.TryGetValue(type.Id, out installed))
                    return installed;
            }

            InstalledServerModule module = this.GetInstalledModules().FirstOrDefault(m => m.Id == type.Id);
            installed = module != null || (includeLegacyChecks && this.IsOnDisk(type));

            if (installed && requireNewestVersion)
            {
                ServerModuleInfo info = this.GetServerModuleInfo(type);
                // With no server info, an installed module counts as current. Otherwise only a
                // listed module can pass, because one found solely on disk has no recorded
                // version. For example, recorded 1.2.0 against offered 1.10.0 compares 2 with 10
                // and gives false.
                installed = info == null || (module != null && new Version(module.Version) >= new Version(info.Version));
            }

            // The answer is stored even when IgnoreServerModuleStateCache is set, so other
            // downloaders that read the cache see it.
            this.SetState(type, installed);
            return installed;
        }

        /// <summary>
        /// Whether the server offers the module, in at least the given version when one is given.
        /// </summary>
        public bool IsModuleAvailable(ServerModuleType type, string minimumVersion)
        {
            ServerModuleInfo info = this.GetServerModuleInfo(type);
            // Version compares part by part as numbers, so 2.10 is at least 2.9; a null
            // minimumVersion accepts any offered version.
            return info != null && (minimumVersion == null || new Version(info.Version) >= new Version(minimumVersion));
        }

        /// <summary>
        /// Downloads the module's package (a zip file), reporting the percentage done, unpacks it into
        /// the module's folder and records the module as installed.
        /// </summary>
        public void DownloadAndInstall(ServerModuleType type, Action<int> progress)
        {
            ServerModuleInfo info = this.GetServerModuleInfo(type);
            if (info == null)
                throw new Exception("The server does not offer the " + type.Name + " module.");

            // First throws when no configuration matches the type, and it does so before anything
            // is downloaded.
            ServerModuleConfiguration module = this.configuration.ServerModuleConfigurations.First(c => c.Type == type);
            // GetTempFileName creates an empty file, and the finally block deletes it whether the
            // download and unpacking succeed or throw.
            string package = Path.GetTempFileName();
            try
            {
                WebRequest request = WebRequest.Create(info.DownloadUrl);
                request.Proxy = this.configuration.UseDefaultProxy ? WebRequest.GetSystemWebProxy() : this.configuration.ProxySettings;

                using (WebResponse response = request.GetResponse())
                using (Stream input = response.GetResponseStream())
                using (FileStream output = File.Create(package))
                {
                    var buffer = new byte[81920];
                    long done = 0;
                    int read;
                    while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        output.Write(buffer, 0, read);
                        done += read;
                        // Progress is reported after each block only when the server sends a
                        // length; for example, 40960 of 163840 bytes gives 25.
                        if (response.ContentLength > 0 && progress != null)
                            progress((int)(done * 100 / response.ContentLength));
                    }
                }

                using (ZipArchive archive = ZipFile.OpenRead(package))
                {
                    // Entries with an empty Name are folder entries. Folders are created as the
                    // files below them are extracted, and existing files are overwritten.
                    foreach (ZipArchiveEntry entry in archive.Entries.Where(e => e.Name.Length > 0))
                    {
                        string target = Path.Combine(module.InstallPath, entry.FullName);
                        Directory.CreateDirectory(Path.GetDirectoryName(target));
                        entry.ExtractToFile(target, true);
                    }
                }
            }
            finally
            {
                File.Delete(package);
            }

            // This step is reached only after unpacking succeeded. Any earlier entry for the same
            // id is replaced by one carrying the offered version.
            var modules = this.GetInstalledModules().Where(m => m.Id != type.Id).ToList();
            modules.Add(new InstalledServerModule { Id = type.Id, Version = info.Version });
            this.configuration.SetInstalledServerModules?.Invoke(modules);
            // The instance's own list is updated even without a setter, but it is reread on the
            // next call when InstalledServerModulesCache is null.
            this.installedModules = modules;
            this.installedModulesRead = DateTime.UtcNow;
            this.SetState(type, true);
        }

        private bool IsOnDisk(ServerModuleType type)
        {
            // A null configuration list or a missing entry just means the module is not on disk,
            // whereas DownloadAndInstall throws in that case.
            ServerModuleConfiguration module = this.configuration.ServerModuleConfigurations?.FirstOrDefault(c => c.Type == type);
            return module != null && File.Exists(Path.Combine(module.InstallPath, module.DetectionFile));
        }

        private ICollection<InstalledServerModule> GetInstalledModules()
        {
            TimeSpan? cache = this.configuration.InstalledServerModulesCache;
            // The list is reread when it was never read, when no cache time is set, or when the
            // cache time has passed; a null getter or a null result gives an empty list.
            if (this.installedModules == null || !cache.HasValue || DateTime.UtcNow - this.installedModulesRead > cache.Value)
            {
                this.installedModules = this.configuration.GetInstalledServerModules?.Invoke() ?? new List<InstalledServerModule>();
                this.installedModulesRead = DateTime.UtcNow;
            }

            return this.installedModules;
        }

        private ServerModuleInfo GetServerModuleInfo(ServerModuleType type)
        {
            // Without on-demand lookup or a lookup function no info is known, so the module counts
            // as not offered and an installed one counts as current.
            if (!this.configuration.GetServerModuleVersionOnDemand || this.configuration.GetServerModuleInfoFunc == null)
                return null;

            TimeSpan? cache = this.configuration.OnDemandServerModuleVersionCache;
            // The lock is not held during the lookup, so two threads that miss at once may both
            // call the function, and the later write is kept.
            lock (ServerModuleInfoCache)
            {
                KeyValuePair<DateTime, ServerModuleInfo> cached;
                // With no cache time set, a stored entry is never read, though new answers are
                // still stored.
                if (cache.HasValue && ServerModuleInfoCache.TryGetValue(type.Id, out cached) && DateTime.UtcNow - cached.Key <= cache.Value)
                    return cached.Value;
            }

            ServerModuleInfo info = this.configuration.GetServerModuleInfoFunc(type.Id);
            lock (ServerModuleInfoCache)
            {
                ServerModuleInfoCache[type.Id] = new KeyValuePair<DateTime, ServerModuleInfo>(DateTime.UtcNow, info);
            }

            return info;
        }

        private void SetState(ServerModuleType type, bool installed)
        {
            lock (ServerModuleStateCache)
            {
                ServerModuleStateCache[type.Id] = installed;
            }
        }
    }
}
