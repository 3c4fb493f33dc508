using System;
using System.Collections.Generic;
using System.Net;
using ELLEDEX.Monitor.Types;

namespace ELLEDEX.Monitor.Service.Configuration
{
    /// <summary>
    /// How a ModuleDownloader reaches the server and where it keeps what it knows.
    /// </summary>
    public class ModuleDownloaderConfiguration
    {
        /// <summary>
        /// The proxy of the downloads; null is no proxy. UseDefaultProxy takes the system proxy instead.
        /// </summary>
        public WebProxy ProxySettings { get; set; }
        public bool UseDefaultProxy { get; set; }

        /// <summary>
        /// With GetServerModuleVersionOnDemand, module information is asked of GetServerModuleInfoFunc
        /// when needed, and each answer is kept for OnDemandServerModuleVersionCache (null keeps none).
        /// </summary>
        public bool GetServerModuleVersionOnDemand { get; set; }
        public Func<int, ServerModuleInfo> GetServerModuleInfoFunc { get; set; }
        public TimeSpan? OnDemandServerModuleVersionCache { get; set; }

        /// <summary>
        /// The installed list is read through the getter, kept for InstalledServerModulesCache (null
        /// keeps none), and written back through the setter after an install.
        /// </summary>
        public Func<ICollection<InstalledServerModule>> GetInstalledServerModules { get; set; }
        public Action<ICollection<InstalledServerModule>> SetInstalledServerModules { get; set; }
        public TimeSpan? InstalledServerModulesCache { get; set; }

        public ICollection<ServerModuleConfiguration> ServerModuleConfigurations { get; set; }

        /// <summary>
        /// Answers of IsModuleInstalled are shared by every downloader of the process; this makes the
        /// downloader check again instead.
        /// </summary>
        public bool IgnoreServerModuleStateCache { get; set; }
    }
}
