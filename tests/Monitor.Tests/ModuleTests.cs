/*
 * Exercises ModuleDownloader through a ModuleDownloaderConfiguration whose delegates supply the
 * server's module information and hold the list of installed modules. The first test builds a real
 * zip in a temp folder and serves it from a VendorServerStandIn. It follows one module from not
 * installed, through download and unpacking, to installed. The second counts calls to the
 * module-information delegate to show how OnDemandServerModuleVersionCache keeps answers across
 * downloader instances.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using ELLEDEX.Monitor.Service.Configuration;
using ELLEDEX.Monitor.Types;
using Xunit;

namespace Monitor.Tests
{
    public class ModuleTests
    {
        [Fact]
        public void AModuleNotInstalledIsDownloadedInstalledWhereConfiguredAndThenReportedInstalled()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            string packages = Directory.CreateDirectory(Path.Combine(folder, "packages")).FullName;
            // The package holds one entry at the module's detection path, so after unpacking the
            // detection file exists with known text.
            using (ZipArchive zip = ZipFile.Open(Path.Combine(packages, "5_1.4.0.zip"), ZipArchiveMode.Create))
            using (var writer = new StreamWriter(zip.CreateEntry("bin/StorageCraft.dll").Open()))
                writer.Write("module");

            string prefix = "http://127.0.0.1:" + Loopback.FreePort() + "/";
            ICollection<InstalledServerModule> recorded = new List<InstalledServerModule>();
            var configuration = new ModuleDownloaderConfiguration
            {
                GetServerModuleVersionOnDemand = true,
                GetServerModuleInfoFunc = id => id == 5 ? new ServerModuleInfo { Id = 5, Version = "1.4.0", DownloadUrl = prefix + "packages/5_1.4.0.zip" } : null,
                GetInstalledServerModules = () => recorded,
                SetInstalledServerModules = modules => recorded = modules,
                ServerModuleConfigurations = new[]
                {
                    new ServerModuleConfiguration { Type = ServerModuleType.StorageCraft, InstallPath = Path.Combine(folder, "StorageCraft"), DetectionFile = "bin/StorageCraft.dll" },
                },
                IgnoreServerModuleStateCache = true,
            };

            using (new VendorServerStandIn(prefix, packages, "2024050101"))
            {
                var downloader = new ModuleDownloader(configuration);
                Assert.False(downloader.IsModuleInstalled(ServerModuleType.StorageCraft, true, false));

                var progress = new List<int>();
                // Progress goes to the callback, and its last value is 100.
                downloader.DownloadAndInstall(ServerModuleType.StorageCraft, progress.Add);

                Assert.Equal("module", File.ReadAllText(Path.Combine(folder, "StorageCraft", "bin", "StorageCraft.dll")));
                Assert.Equal(100, progress.Last());
                // Exactly one installed module is recorded, with the served id and version.
                Assert.Equal("5|1.4.0", string.Join(",", recorded.Select(m => m.Id + "|" + m.Version)));
                // A fresh downloader with the same configuration reports the module installed, so
                // the answer does not depend on state held in the first instance.
                Assert.True(new ModuleDownloader(configuration).IsModuleInstalled(ServerModuleType.StorageCraft, false, true));
            }

            Directory.Delete(folder, true);
        }

        [Fact]
        public void AModuleTheServerDoesNotOfferIsUnavailableAndAnswersAreKeptForTheirCacheTime()
        {
            int asked = 0;
            var configuration = new ModuleDownloaderConfiguration
            {
                GetServerModuleVersionOnDemand = true,
                GetServerModuleInfoFunc = id => { asked++; return null; },
                OnDemandServerModuleVersionCache = TimeSpan.FromHours(12),
            };

            // The delegate always returns null, so the module is unavailable. With a 12-hour
            // cache, the second downloader gets the kept answer and the delegate has run once.
            Assert.False(new ModuleDownloader(configuration).IsModuleAvailable(ServerModuleType.LoginProvider, null));
            Assert.False(new ModuleDownloader(configuration).IsModuleAvailable(ServerModuleType.LoginProvider, null));
            Assert.Equal(1, asked);

            // With no cache time the delegate is asked again, and the count goes from 1 to 2.
            configuration.OnDemandServerModuleVersionCache = null;
            Assert.False(new ModuleDownloader(configuration).IsModuleAvailable(ServerModuleType.LoginProvider, null));
            Assert.Equal(2, asked);
        }
    }
}
