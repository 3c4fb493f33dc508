/*
 * Drives a silent install and uninstall of the antivirus suite and manages its license through the
 * product's own command-line tool. CustomInstall writes a setup.ini and an optional key file next
 * to setup.exe, runs setup with command-line properties and waits with an optional timeout; a
 * finally block removes both files. Install is a thin wrapper over CustomInstall. Uninstall reads
 * the product code from the registry and runs msiexec. InstallLicense and UninstallLicense first
 * push the admin password through the manager, then run avp.com via CLIProcessAction, which
 * collects the tool's output. Install and Uninstall can also queue a delayed reboot through the
 * shutdown command.
 */
namespace ELLEDEX.Monitor.Addons.Kaspersky
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;
    using Extensions;
    using Logging;
    using Utils;

    /// <summary>
    /// Kaspersky Internet Security installer class.
    /// </summary>
    public class KasperskyInstaller
    {
        /// <summary>The default installation directory (in "Program Files (x86)").</summary>
        public const string INSTALL_DIR = "Jalnelin Antivirus";

        /// <summary>
        /// Folder name checked under Program Files (x86) after an install that exits with 0; the
        /// folder is deleted there only if it exists and holds no entries.
        /// </summary>
        public const string DEFAULT_INSTALL_DIR = "Kaspersky Lab";

        /// <summary>
        /// Property names for the admin login, the admin password and the uninstall password; the
        /// same names go on both the setup.exe and the msiexec command lines.
        /// </summary>
        private const string ARG_LOGIN = "KLLOGIN";
        private const string ARG_PASSWORD = "KLPASSWD";
        private const string ARG_UNINSTALL_PASSWORD = "KLUNINSTPASSWD";

        /// <summary>
        /// Command verbs for avp.com: InstallLicense uses LICENSE /ADD normally and ADDKEY in
        /// fallback mode, and UninstallLicense uses LICENSE /DEL.
        /// </summary>
        private const string ARG_LICENSE_ADD = "LICENSE /ADD";
        private const string ARG_LICENSE_ADD_KEY = "ADDKEY";
        private const string ARG_LICENSE_DEL = "LICENSE /DEL";

        /// <summary>
        /// Text searched for in the avp.com output, compared case-insensitively, to decide whether
        /// a license was activated.
        /// </summary>
        private const string OUT_SUCCESSFUL_ACTIVATION = "Activation completed successfully";

        /// <summary>
        /// Both fields are checked for null in the constructor; the manager is used only to set the
        /// configuration password before license commands.
        /// </summary>
        private readonly ILoggingFacade logger;
        private readonly KasperskyManager manager;

        /// <summary>
        /// Initializes a new instance of the <see cref="KasperskyInstaller" /> class.
        /// </summary>
        /// <param name="logger">Logging facade.</param>
        /// <param name="manager">Internet Security manager.</param>
        internal KasperskyInstaller(ILoggingFacade logger, KasperskyManager manager)
        {
            if (logger == null)
            {
                throw new ArgumentNullException("logger", "Invalid logger.");
            }

            if (manager == null)
            {
                throw new ArgumentNullException("manager", string.Format("Invalid {0}Manager.", INSTALL_DIR));
            }

            this.logger = logger;
            this.manager = manager;
        }

        /// <summary>Check if the Internet Security is installed.</summary>
        /// <returns>Is installed.</returns>
        public bool IsInstalled()
        {
            // Installed state comes only from the connector path the manager reports; any
            // non-blank path counts, and the file itself is not checked here.
            return !string.IsNullOrWhiteSpace(KasperskyManager.GetConnectorPath());
        }

        /// <summary>Install Internet Security standard suite.</summary>
        /// <param name="setupDirectory">Kaspersky setup directory.</param>
        /// <param name="serverInstallation">Is Server installation.</param>
        /// <param name="username">Kaspersky Internet Security admin account.</param>
        /// <param name="password">Kaspersky Internet Security admin password.</param>
        /// <param name="uninstallPassword">Kaspersky Internet Security uninstall password.</param>
        /// <param name="licenseBytes">License file bytes (optional, can be zero).</param>
        /// <param name="automaticallyReboot">Should the system automatically reboot at the end.</param>
        /// <param name="timeoutInMilliseconds">Max wait time for the setup process exit.</param>
        /// <returns>The install/uninstall process exit code; 0 OK, 3010/1603 OK but need reboot.</returns>
        public int Install(string setupDirectory, bool serverInstallation, string username, string password, string uninstallPassword, byte[] licenseBytes = null, bool automaticallyReboot = false, int? timeoutInMilliseconds = null)
        {
            // A null timeout becomes 0, which CustomInstall treats as waiting with no limit;
            // installDir is passed as null, so setup installs to the INSTALL_DIR folder.
            return this.CustomInstall(setupDirectory, serverInstallation, username, password, uninstallPassword, licenseBytes, automaticallyReboot, timeoutInMilliseconds ?? 0, null);
        }

        /// <summary>Install Internet Security standard suite.</summary>
        /// <param name="setupDirectory">Kaspersky setup directory.</param>
        /// <param name="serverInstallation">Is Server installation.</param>
        /// <param name="username">Kaspersky Internet Security admin account.</param>
        /// <param name="password">Kaspersky Internet Security admin password.</param>
        /// <param name="uninstallPassword">Kaspersky Internet Security uninstall password.</param>
        /// <param name="licenseBytes">License file bytes (optional, can be null).</param>
        /// <param name="automaticallyReboot">Should the system automatically reboot at the end.</param>
        /// <param name="timeoutInMilliseconds">Max wait time for the setup process exit.</param>
        /// <param name="installDir">Directory to install the av</param>
        /// <returns>The install/uninstall process exit code; 0 OK, 3010/1603 OK but need reboot.</returns>
        public int CustomInstall(string setupDirectory, bool serverInstallation, string username, string password, string uninstallPassword, byte[] licenseBytes, bool automaticallyReboot, int timeoutInMilliseconds, string installDir)
        {
            // All inputs are checked before anything is written to disk, so a bad argument leaves
            // the setup directory untouched.
            if (string.IsNullOrWhiteSpace(setupDirectory))
            {
                throw new ArgumentNullException("setupDirectory", "Invalid setup directory.");
            }

            if (!Directory.Exists(setupDirectory))
            {
                throw new ArgumentException("Setup directory doesn't exist.", "setupDirectory");
            }

            if (string.IsNullOrWhiteSpace(username))
            {
                throw new ArgumentNullException("username", "Invalid username.");
            }

            if (string.IsNullOrWhiteSpace(password))
            {
                throw new ArgumentNullException("password", "Invalid password.");
            }

            if (string.IsNullOrWhiteSpace(uninstallPassword))
            {
                throw new ArgumentNullException("uninstallPassword", "Invalid uninstall password.");
            }

            // setup.exe must sit at the root of setupDirectory; if it is missing, a plain
            // Exception is thrown rather than an argument exception.
            var setupExe = Path.Combine(setupDirectory, "setup.exe");
            if (!File.Exists(setupExe))
            {
                throw new Exception("Missing setup.exe, aborting installation.");
            }

            // This flag becomes true only once the key file has been written, so the finally block
            // deletes jalnelin.key only when this call created it.
            bool setPasswordsSuccess = false;

            // The key file goes next to setup.exe under the fixed name jalnelin.key; a null or
            // empty licenseBytes skips this step, and setup runs without a key file.
            var licensePath = Path.Combine(setupDirectory, "jalnelin.key");
            try
            {
                if (licenseBytes != null && licenseBytes.Length > 0)
                {
                    // Write failures are swallowed, so a locked or read-only setup directory still
                    // lets the install run, just without the key.
                    try
                    {
                        File.WriteAllBytes(licensePath, licenseBytes);
                        setPasswordsSuccess = true;
                    }
                    catch
                    {
                    }
                }

                // This call sits inside the try so that the finally block removes setup.ini even
                // when building the arguments or starting setup throws.
                CreateSetupIni(setupDirectory, serverInstallation);

                // The argument line starts with /s, and each AppendSetupProperty call adds one
                // property in the order shown below.
                var arguments = new StringBuilder("/s");

                // ALLOWREBOOT is always 0 here; any restart comes only from the Reboot call below,
                // when automaticallyReboot is set.
                arguments.AppendSetupProperty("ALLOWREBOOT", "0");
                arguments.AppendSetupProperty(ARG_LOGIN, username);
                arguments.AppendSetupProperty(ARG_PASSWORD, password);
                arguments.AppendSetupProperty(ARG_UNINSTALL_PASSWORD, uninstallPassword);
                // The areas are passed together as one semicolon-separated value.
                arguments.AppendSetupProperty("KLPASSWDAREA", "SET;EXIT;DISPROTECT;DISPOLICY;UNINST;DISCTRL;REMOVELIC");
                // env setup
                arguments.AppendSetupProperty("ADDENVIRONMENT", "1");
                // end user license agreement acceptance
                arguments.AppendSetupProperty("EULA", "1");
                // kaspersky security network
                arguments.AppendSetupProperty("KSN", "0");
                // install dir
                arguments.AppendSetupProperty("INSTALLDIR", Path.Combine(ProgramFilesx86(), string.IsNullOrWhiteSpace(installDir) ? INSTALL_DIR : installDir));

                // INSTALLDIR above is built with Path.Combine: a blank installDir gives "Program
                // Files (x86)\Jalnelin Antivirus", and a rooted installDir such as D:\AV replaces
                // the base folder entirely. setupArgs is kept so that the full command line can be
                // reported if setup cannot start.
                var setupArgs = arguments.ToString();

                using (var process1 = Process.Start(setupExe, setupArgs))
                {

                    // Process.Start can return null when no new process is started; that case
                    // becomes an exception carrying the full command line.
                    if (process1 == null)
                    {
                        throw new Exception(string.Format("Can't start the install process (cmd line: '{0}'), install aborted.", setupExe + " " + setupArgs));
                    }

                    // A positive timeout bounds the wait. A value of 0 or less, which is what
                    // Install sends for a null timeout, waits with no limit. For example, 600000
                    // waits ten minutes, then kills setup and throws.
                    if (timeoutInMilliseconds > 0)
                    {
                        process1.WaitForExit(timeoutInMilliseconds);
                        if (!process1.HasExited)
                        {
                            try
                            {
                                // Kill can fail if setup exits between the HasExited check and
                                // this call; that failure is ignored and the timeout exception is
                                // still thrown.
                                process1.Kill();
                            }
                            catch
                            {
                            }

                            throw new Exception(string.Format("Timeout occurred while installing {0}.", INSTALL_DIR));
                        }
                    }
                    else
                    {
                        process1.WaitForExit();
                    }

                    // get install exit
                    var exitCode = process1.ExitCode;
                    // With success set to true here, the reboot below depends only on
                    // automaticallyReboot and not on the exit code.
                    var success = true;

                    // optional auto reboot
                    if (automaticallyReboot && success)
                    {
                        // Reboot returns at once after queuing the shutdown command on a task, so
                        // the cleanup and return below still run; the restart itself happens 300
                        // seconds later.
                        Reboot("Restarting in 5 minutes to complete the Antivirus installation. Antivirus protection will start after the restart.");
                    }

                    // smash install directory
                    try
                    {
                        // Only exit code 0 triggers the cleanup; any other code, including the
                        // reboot-required codes, leaves the default folder alone.
                        if (exitCode == 0)
                        {
                            // If ProgramFiles(x86) is unset, Path.Combine throws on the null base.
                            // The catch below absorbs that and any delete failure, so the exit
                            // code is still returned.
                            var defaultInstallDir = Path.Combine(ProgramFilesx86(), DEFAULT_INSTALL_DIR);
                            if (IsDirectoryEmpty(defaultInstallDir))
                            {
                                // Directory.Delete without recursion only succeeds on an empty
                                // folder, which matches the check just above.
                                Directory.Delete(defaultInstallDir);
                            }
                        }
                    }
                    catch
                    {
                    }

                    // The exit code is returned as-is; the finally block still runs afterwards to
                    // remove setup.ini and the key file.
                    return exitCode;
                }
            }
            finally
            {
                // Cleanup errors are swallowed so they never replace the returned exit code or an
                // exception already on its way out.
                try
                {
                    DeleteSetupIni(setupDirectory);
                }
                catch
                {
                }

                if (setPasswordsSuccess)
                {
                    try
                    {
                        File.Delete(licensePath);
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>Uninstall Internet Security standard suite.</summary>
        /// <param name="username">Kaspersky Internet Security admin account.</param>
        /// <param name="password">Kaspersky Internet Security admin password.</param>
        /// <param name="uninstallPassword">Kaspersky Internet Security uninstall password.</param>
        /// <param name="logFileName">Log file to use during uninstallation.</param>
        /// <param name="automaticallyReboot">Should the system automatically reboot at the end.</param>
        /// <param name="timeoutInMilliseconds">Max wait time for the setup process exit.</param>
        /// <returns>
        /// The uninstall exit code.
        /// Windows Installer error code documentation: https://msdn.microsoft.com/en-us/library/aa376931(v=vs.85).aspx
        /// </returns>
        public int Uninstall(string username, string password, string uninstallPassword, string logFileName = null, bool automaticallyReboot = false, int? timeoutInMilliseconds = null)
        {
            // The installed state is checked first, so a missing connector throws
            // InvalidOperationException before any argument is validated.
            if (!this.IsInstalled())
            {
                throw new InvalidOperationException("Jalnelin Antivirus is not installed, uninstall skipped.");
            }

            // Null means wait with no limit. A value of 0 is allowed and waits zero milliseconds,
            // so a still-running msiexec is killed at once and a timeout exception is thrown.
            if (timeoutInMilliseconds != null && timeoutInMilliseconds.Value < 0)
            {
                throw new ArgumentOutOfRangeException("timeoutInMilliseconds", "Invalid timeout value.");
            }

            if (string.IsNullOrWhiteSpace(username))
            {
                throw new ArgumentNullException("username", "Invalid username.");
            }

            if (string.IsNullOrWhiteSpace(password))
            {
                throw new ArgumentNullException("password", "Invalid password.");
            }

            if (string.IsNullOrWhiteSpace(uninstallPassword))
            {
                throw new ArgumentNullException("uninstallPassword", "Invalid uninstall password.");
            }

            // The product code is looked up with three version-specific installer registry paths;
            // a blank result aborts before msiexec runs.
            var productCode = RegistryHelper.GetValue("ProductCode", RegistryHelper.BuildInstallerPath("10.3.0.0"), RegistryHelper.BuildInstallerPath("10.2.4.0"), RegistryHelper.BuildInstallerPath("10.2.2.0"));
            if (string.IsNullOrWhiteSpace(productCode))
            {
                throw new Exception(string.Format("Missing {0} product code, uninstall skipped.", INSTALL_DIR));
            }

            // msiexec /x removes the product by its code, and /qn runs it with no user interface.
            // With a log file the line reads /x CODE /qn /L*V "C:\log.txt", followed by the three
            // account properties.
            var arguments = new StringBuilder("/x ");
            arguments.Append(productCode);
            arguments.Append(" /qn");

            if (!string.IsNullOrWhiteSpace(logFileName))
            {
                // /L*V asks Windows Installer for a verbose log of all messages; the path is
                // wrapped in quotes so that spaces in it survive.
                arguments.Append(" /L*V \"");
                arguments.Append(logFileName);
                arguments.Append("\"");
            }

            arguments.AppendMSIProperty(ARG_LOGIN, username);
            arguments.AppendMSIProperty(ARG_PASSWORD, password);
            arguments.AppendMSIProperty(ARG_UNINSTALL_PASSWORD, uninstallPassword);

            var uninstallArgs = arguments.ToString();

            // msiexec.exe is started by name; a null Process throws with the full command line, as
            // in CustomInstall.
            using (var process1 = Process.Start("msiexec.exe", uninstallArgs))
            {

                if (process1 == null)
                {
                    throw new Exception(string.Format("Can't start the uninstall process (cmd line: '{0}'), uninstall aborted.", "msiexec.exe " + uninstallArgs));
                }

                // Unlike CustomInstall, any non-null timeout applies here, including 0.
                if (timeoutInMilliseconds != null)
                {
                    process1.WaitForExit(timeoutInMilliseconds.Value);
                    if (!process1.HasExited)
                    {
                        try
                        {
                            process1.Kill();
                        }
                        catch
                        {
                        }

                        throw new Exception(string.Format("Timeout occurred while uninstalling {0}.", INSTALL_DIR));
                    }
                }
                else
                {
                    process1.WaitForExit();
                }

                // get uninstall exit
                var exitCode = process1.ExitCode;
                var success = true;

                // optional auto reboot
                if (automaticallyReboot && success)
                {
                    // As in CustomInstall, the restart is only queued; the exit code is returned
                    // right away and is not checked before rebooting.
                    Reboot("Restarting in 5 minutes to complete the Antivirus removal.");
                }

                // Callers must interpret the Windows Installer code themselves; no exit code
                // raises an exception here.
                return exitCode;
            }
        }

        /// <summary>
        /// Install a license.
        /// </summary>
        /// <param name="username">Kaspersky Internet Security admin account.</param>
        /// <param name="password">Kaspersky Internet Security admin password.</param>
        /// <param name="licenseBytes">The license file bytes.</param>
        /// <param name="success">If the command was successful.</param>
        /// <param name="timeoutInMilliseconds">The command execution timeout (null, default, infinite).</param>
        /// <param name="fallbackMethod">Use the fallback install method.</param>
        /// <returns>License install exit code.</returns>
        /// <exception cref="Exception">Various exceptions for AvpCom error, timeout, invalid license file.</exception>
        public int InstallLicense(string username, string password, byte[] licenseBytes, out bool success, int? timeoutInMilliseconds = null, bool fallbackMethod = false)
        {
            if (string.IsNullOrWhiteSpace(username))
            {
                throw new ArgumentNullException("username", "Invalid username.");
            }

            if (string.IsNullOrWhiteSpace(password))
            {
                throw new ArgumentNullException("password", "Invalid password.");
            }

            // A null array throws ArgumentNullException and a zero-length one throws
            // ArgumentException, so the empty-array tolerance that Install allows does not apply
            // here.
            if (licenseBytes == null)
            {
                throw new ArgumentNullException("licenseBytes", "Invalid license data.");
            }

            if (licenseBytes.Length < 1)
            {
                throw new ArgumentException("License file is empty.", "licenseBytes");
            }

            if (timeoutInMilliseconds != null && timeoutInMilliseconds.Value < 0)
            {
                throw new ArgumentOutOfRangeException("timeoutInMilliseconds", "Invalid timeout value.");
            }

            string tempFile = null;

            try
            {
                // GetTempFileName creates an empty, uniquely named file in the temp folder, which
                // the license bytes then overwrite; the path is kept so that the finally block can
                // delete it.
                tempFile = Path.GetTempFileName();
                File.WriteAllBytes(tempFile, licenseBytes);

                // Without fallback the line reads LICENSE /ADD "C:\Temp\tmp1A.tmp" followed by the
                // /login and /password properties; with fallback it starts with ADDKEY instead.
                var arguments = new StringBuilder(fallbackMethod ? ARG_LICENSE_ADD_KEY : ARG_LICENSE_ADD);
                arguments.Append(" \"");
                arguments.Append(tempFile);
                arguments.Append("\" ");
                arguments.AppendMSIProperty("/login", username);
                arguments.AppendMSIProperty("/password", password);

                var args = arguments.ToString();

                // The configuration password is set before avp.com runs; failures in that step are
                // only logged, so the command runs even if the step failed.
                this.SetConfigurationPassword(username, password);

                string stdOut;
                // CLIProcessAction throws on a timeout or a missing avp.com. That skips the
                // success check and the logging, but the finally block still runs.
                int retVal = CLIProcessAction(args, "licensing (0x0)", timeoutInMilliseconds, out stdOut);

                // Both modes accept the activation text in the output. Beyond that, the normal
                // mode also accepts exit code LicenseAlreadyApplied (3), while the fallback mode
                // accepts Ok (0). For example, in normal mode, code 0 with no activation text
                // counts as not updated.
                if (!fallbackMethod)
                {
                    success = stdOut.ToLowerInvariant().Contains(OUT_SUCCESSFUL_ACTIVATION.ToLowerInvariant())
                            || retVal == (uint)LicensingExitCodes.LicenseAlreadyApplied;
                }
                else
                {
                    success = stdOut.ToLowerInvariant().Contains(OUT_SUCCESSFUL_ACTIVATION.ToLowerInvariant())
                            || retVal == (uint)LicensingExitCodes.Ok;
                }

                if (this.logger != null)
                {
                    // The log line includes the raw avp.com output, with its lines joined without
                    // separators.
                    this.logger.Log(string.Format("AV license {0}, exit code {1} and stdout: '{2}'.", success ? "updated successfully" : "not updated", retVal, stdOut));
                }

                return retVal;
            }
            finally
            {
                // tempFile stays null if GetTempFileName threw, and then there is nothing to
                // remove; delete errors are ignored.
                if (!string.IsNullOrWhiteSpace(tempFile))
                {
                    if (File.Exists(tempFile))
                    {
                        try
                        {
                            File.Delete(tempFile);
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Uninstall a license.
        /// </summary>
        /// <param name="username">Kaspersky Internet Security admin account.</param>
        /// <param name="password">Kaspersky Internet Security admin password.</param>
        /// <param name="timeoutInMilliseconds">The command execution timeout (null, default, infinite).</param>
        /// <returns>License uninstall exit code.</returns>
        /// <exception cref="Exception">Various exceptions for AvpCom error.</exception>
        public int UninstallLicense(string username, string password, int? timeoutInMilliseconds = null)
        {
            if (string.IsNullOrWhiteSpace(username))
            {
                throw new ArgumentNullException("username", "Invalid username.");
            }

            if (string.IsNullOrWhiteSpace(password))
            {
                throw new ArgumentNullException("password", "Invalid password.");
            }

            if (timeoutInMilliseconds != null && timeoutInMilliseconds.Value < 0)
            {
                throw new ArgumentOutOfRangeException("timeoutInMilliseconds", "Invalid timeout value.");
            }

            // No license file is needed here; the command is the delete verb plus the login and
            // password properties.
            var arguments = new StringBuilder(ARG_LICENSE_DEL);
            arguments.AppendMSIProperty("/login", username);
            arguments.AppendMSIProperty("/password", password);

            var args = arguments.ToString();

            // The order matches InstallLicense: the password is pushed through the manager first,
            // then avp.com is run.
            this.SetConfigurationPassword(username, password);

            string stdOut;
            // The exit code is returned without being mapped to a success flag; callers compare it
            // with LicensingExitCodes themselves.
            int retVal = CLIProcessAction(args, "licensing (0x1)", timeoutInMilliseconds, out stdOut);

            if (this.logger != null)
            {
                this.logger.Log(string.Format("AV license removal, exit code {0} and stdout: '{1}'.", retVal, stdOut));
            }

            return retVal;
        }

        /// <summary>Update the KIS configuration password.</summary>
        /// <param name="username">Administrator username.</param>
        /// <param name="password">Administrator password.</param>
        public void SetConfigurationPassword(string username, string password)
        {
            try
            {
                // The password is passed first, then the username. A false result is turned into
                // an exception so that both kinds of failure reach the same log call below.
                if (!this.manager.Profiles.SetPassword(password, username))
                {
                    throw new Exception("Unknown error.");
                }
            }
            catch (Exception error)
            {
                // ignore failure
                if (this.logger != null)
                {
                    // Errors never propagate from this method; the caller carries on as if the
                    // password had been set.
                    this.logger.Log("Failed to overwrite the KES password. The error was: " + error);
                }
            }
        }

        public bool IsSP2Installed()
        {
            var version = RegistryHelper.GetValue("ConnectorVersion", RegistryHelper.BuildConnectorPath("10.3.0.0"));
            return !string.IsNullOrWhiteSpace(version) && version.StartsWith("10.3.");
        }

        /// <summary>Install setup.ini file in setupDirectory.</summary>
        /// <param name="setupDirectory">Setup directory.</param>
        /// <param name="isServer">Is Server install, otherwise Workstation.</param>
        /// <exception cref="ArgumentNullException">setupDirectory.</exception>
        /// <exception cref="ArgumentException">setupDirectory.</exception>
        private static void CreateSetupIni(string setupDirectory, bool isServer)
        {
            // These checks repeat CustomInstall's so that the method can be called on its own.
            if (string.IsNullOrWhiteSpace(setupDirectory))
            {
                throw new ArgumentNullException("setupDirectory", "Invalid setup directory.");
            }

            if (!Directory.Exists(setupDirectory))
            {
                throw new ArgumentException("Setup directory doesn't exist.", "setupDirectory");
            }

            // Workstations get "1" for the mail, IM, web and network attack components, and
            // servers get "0" for those four. File antivirus, system watcher and the admin kit
            // connector stay on in both cases.
            var workstationFlag = isServer ? "0" : "1";

            // The text forms three sections, Setup, Components and Tasks, separated by blank
            // lines; header and key formatting come from AppendINIHeader and AppendINIProperty.
            var setupBuilder = new StringBuilder();
            setupBuilder.AppendINIHeader("Setup");
            setupBuilder.AppendINIProperty("Eula", "1");
            setupBuilder.AppendINIProperty("KSN", "0");
            setupBuilder.AppendINIProperty("Reboot", "0");
            setupBuilder.AppendINIProperty("MSExclusions", "1");
            setupBuilder.AppendINIProperty("KLExclusions", "1");
            setupBuilder.AppendLine();
            setupBuilder.AppendINIHeader("Components");
            setupBuilder.AppendINIProperty("MailAntiVirus", workstationFlag);
            setupBuilder.AppendINIProperty("IMAntiVirus", workstationFlag);
            setupBuilder.AppendINIProperty("WebAntiVirus", workstationFlag);
            setupBuilder.AppendINIProperty("NetworkAttackBlocker", workstationFlag);
            setupBuilder.AppendINIProperty("FileAntiVirus", "1");
            setupBuilder.AppendINIProperty("ApplicationPrivilegeControl", "0");
            setupBuilder.AppendINIProperty("SystemWatcher", "1");
            setupBuilder.AppendINIProperty("Firewall", "0");
            setupBuilder.AppendINIProperty("WebControl", "0");
            setupBuilder.AppendINIProperty("DeviceControl", "0");
            setupBuilder.AppendINIProperty("ApplicationStartupControl", "0");
            setupBuilder.AppendINIProperty("VulnerabilityAssessment", "0");
            setupBuilder.AppendINIProperty("AdminKitConnector", "1");
            setupBuilder.AppendLine();
            setupBuilder.AppendINIHeader("Tasks");
            setupBuilder.AppendINIProperty("ScanMyComputer", "1");
            setupBuilder.AppendINIProperty("ScanCritical", "1");
            setupBuilder.AppendINIProperty("Updater", "1");

            var setupIni = Path.Combine(setupDirectory, "setup.ini");
            // WriteAllText overwrites any existing setup.ini; ASCII is enough because every key
            // and value above is plain ASCII text.
            File.WriteAllText(setupIni, setupBuilder.ToString(), Encoding.ASCII);
            // The Temporary attribute marks the file as short-lived; DeleteSetupIni removes it
            // after setup has run.
            File.SetAttributes(setupIni, FileAttributes.Temporary);
        }

        /// <summary>Delete setup.ini, see method CreateSetupIni.</summary>
        /// <param name="setupDirectory">Setup directory.</param>
        /// <exception cref="ArgumentNullException">setupDirectory.</exception>
        /// <exception cref="ArgumentException">setupDirectory.</exception>
        private static void DeleteSetupIni(string setupDirectory)
        {
            // These are the same checks as in CreateSetupIni; in CustomInstall, any exception from
            // here is swallowed by the caller.
            if (string.IsNullOrWhiteSpace(setupDirectory))
            {
                throw new ArgumentNullException("setupDirectory", "Invalid setup directory.");
            }

            if (!Directory.Exists(setupDirectory))
            {
                throw new ArgumentException("Setup directory doesn't exist.", "setupDirectory");
            }

            var setupIni = Path.Combine(setupDirectory, "setup.ini");
            // A missing file is not an error, so this can run twice or after a failed
            // CreateSetupIni without throwing.
            if (File.Exists(setupIni))
            {
                File.Delete(setupIni);
            }
        }

        /// <summary>Reboot the system in 5 minutes.</summary>
        private static void Reboot(string message, uint timeout = 300)
        {
            // The command runs on a background task so the caller never waits. Disposing the
            // Process right after starting it does not stop the shutdown command. With the default
            // of 300, the line is -r -t 300 -c "message", which restarts after 300 seconds.
            Task.Factory.StartNew(() => {
                using (var process = Process.Start("shutdown", string.Format("-r -t {0} -c \"{1}\"", timeout, message)))
                {
                }
            });
        }

        /// <summary>
        /// AVPCom action process handler.
        /// </summary>
        /// <param name="arguments">The CLI command arguments.</param>
        /// <param name="actionName">The action name (for the logging; default "CLI").</param>
        /// <param name="timeoutInMilliseconds">The command execution timeout (null, default, infinite).</param>
        /// <param name="stdOut">The working console stdout.</param>
        /// <returns>Exit call.</returns>
        /// <exception cref="Exception">Various exceptions for AvpCom error, timeout.</exception>
        private static int CLIProcessAction(string arguments, string actionName, int? timeoutInMilliseconds, out string stdOut)
        {
            if (string.IsNullOrWhiteSpace(arguments))
            {
                throw new ArgumentNullException("arguments", "Invalid argument list during AvpCom action.");
            }

            if (timeoutInMilliseconds != null && timeoutInMilliseconds.Value < 0)
            {
                throw new ArgumentOutOfRangeException("timeoutInMilliseconds", "Invalid timeout value.");
            }

            // avp.com is expected in the same folder as the connector; each missing piece throws
            // its own message before any process starts.
            var connectorPath = KasperskyManager.GetConnectorPath();
            if (string.IsNullOrWhiteSpace(connectorPath))
            {
                throw new Exception(string.Format("Can't get the {0} connector path.", INSTALL_DIR));
            }

            var connectorDir = Path.GetDirectoryName(connectorPath);
            if (!Directory.Exists(connectorDir))
            {
                throw new Exception(string.Format("{0} connector path doesn't exist.", INSTALL_DIR));
            }

            var avpPath = Path.Combine(connectorDir, "avp.com");
            if (!File.Exists(avpPath))
            {
                throw new Exception(string.Format("{0} is missing. Aborting license operations.", "avp.com"));
            }

            using (var process1 = new Process())
            {
                var outputBuilder = new StringBuilder();

                // UseShellExecute must be false for stream redirection to work; CreateNoWindow
                // keeps the console tool hidden.
                process1.StartInfo.FileName = avpPath;
                process1.StartInfo.Arguments = arguments;
                process1.StartInfo.CreateNoWindow = true;
                process1.StartInfo.RedirectStandardError = true;
                process1.StartInfo.RedirectStandardOutput = true;
                process1.StartInfo.UseShellExecute = false;
                // Both streams feed one builder, so stdout and stderr lines interleave in arrival
                // order and are joined with no separators; the final null Data at the end of each
                // stream appends nothing.
                process1.OutputDataReceived += (sender, args) => outputBuilder.Append(args.Data);
                process1.ErrorDataReceived += (sender, args) => outputBuilder.Append(args.Data);
                process1.EnableRaisingEvents = true;
                if (!process1.Start())
                {
                    throw new Exception(string.Format("Can't start the {0} process (cmd line: '{1}'), procedure aborted.", string.IsNullOrWhiteSpace(actionName) ? "CLI" : actionName, avpPath + " " + arguments));
                }

                // Asynchronous reading can only begin after Start; without these calls the
                // handlers above would never fire.
                process1.BeginOutputReadLine();
                process1.BeginErrorReadLine();
                if (timeoutInMilliseconds != null)
                {
                    // Null waits with no limit; 0 is allowed and kills a still-running tool at
                    // once.
                    process1.WaitForExit(timeoutInMilliseconds.Value);
                    if (!process1.HasExited)
                    {
                        // kill process
                        try
                        {
                            // Kill failures, such as the process exiting just before this call,
                            // are ignored; the timeout exception is thrown either way.
                            process1.Kill();
                        }
                        catch
                        {
                        }

                        throw new Exception(string.Format("Timeout occurred while executing the {0} process, procedure aborted.", string.IsNullOrWhiteSpace(actionName) ? "CLI" : actionName));
                    }

                    // The process has exited; this waits for the redirected streams to finish too.
                    process1.WaitForExit();
                }
                else
                {
                    process1.WaitForExit();
                }

                // This is read only after a full WaitForExit, so the builder holds everything read
                // from both streams.
                stdOut = outputBuilder.ToString();
                return process1.ExitCode;
            }
        }

        /// <summary>
        /// Returns the 32-bit Program Files folder. A 64-bit process (8-byte IntPtr), or a 32-bit
        /// process on 64-bit Windows where PROCESSOR_ARCHITEW6432 is set, reads ProgramFiles(x86);
        /// otherwise ProgramFiles is used. Either variable may come back null if unset.
        /// </summary>
        private static string ProgramFilesx86()
        {
            if (8 == IntPtr.Size
                || (!string.IsNullOrEmpty(Environment.GetEnvironmentVariable("PROCESSOR_ARCHITEW6432"))))
            {
                return Environment.GetEnvironmentVariable("ProgramFiles(x86)");
            }

            return Environment.GetEnvironmentVariable("ProgramFiles");
        }

        /// <summary>
        /// A blank path counts as empty, while a path that does not exist counts as not empty; an
        /// existing folder returns true only when it has no files or subfolders.
        /// </summary>
        private static bool IsDirectoryEmpty(string path)
        {
            if (string.IsNullOrWhiteSpace(path))
            {
                return true;
            }

            // Any stops at the first entry that EnumerateFileSystemEntries yields, so a large
            // folder is not listed in full.
            return Directory.Exists(path) && !Directory.EnumerateFileSystemEntries(path).Any();
        }

        /// <summary>
        /// Jalnelin Install/Uninstall utility exit codes.
        /// </summary>
        public enum InstallUninstallExitCodes : uint
        {
            /// <summary>Everything's fine.</summary>
            Ok = 0x0,

            /// <summary>Windows Installer common error code for a failed installation/uninstallation.</summary>
            FailedRebootRequired = 0x00000643,

            /// <summary>Windows Installer common error code for a successful installation/uninstallation which requires the system to be rebooted.</summary>
            RebootRecommended = 0xBC2
        }

        /// <summary>
        /// License utility exit codes.
        /// </summary>
        /// <remarks>
        /// Source: http://support2.kaspersky.com/kis2013/license/activation#SilentMode
        /// </remarks>
        public enum LicensingExitCodes : uint
        {
            /// <summary>Everything's fine.</summary>
            Ok = 0x0,

            /// <summary>Wrong parameter.</summary>
            ParameterError = 0x1,

            /// <summary>Unknown error.</summary>
            UnknownError = 0x2,

            /// <summary>License has already been activated.</summary>
            LicenseAlreadyApplied = 0x3,

            /// <summary>Task cancelled.</summary>
            TaskCancelled = 0x4,
        }
    }
}
