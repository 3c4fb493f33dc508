/*
 * Turns a ShadowStor.ISPRegistration into a LicenseInformation by copying its fields one at a
 * time, most of them through ToString. Each copy runs inside its own SafelyExecute call, so a
 * field whose read or conversion throws keeps its default value while the remaining fields are
 * still copied.
 */
#region Usings
using ELLEDEX.Monitor.Service.Configuration.Management.StorageCraft.Types;

using System;
#endregion

namespace ELLEDEX.Monitor.Service.Configuration.Management.StorageCraft.Adapters
{
    /// <summary>
    /// The adapter for converting <seealso cref="ShadowStor.ISPRegistration" /> to license information.
    /// </summary>
    internal class LicenseInformationAdapter : IAdapter<ShadowStor.ISPRegistration, LicenseInformation>
    {
        /// <summary>
        /// Converts the input <paramref name="source" /> to an instance of <seealso cref="LicenseInformation" />.
        /// </summary>
        /// <param name="source">The source license information.</param>
        /// <returns>Returns the license information class from the <paramref name="source" />.</returns>
        public LicenseInformation Convert(ShadowStor.ISPRegistration source)
        {
            // A null source gives back null rather than an empty LicenseInformation, so callers
            // must check for null.
            if (source == null)
            {
                return null;
            }

            // The result is created before any copying so that whatever fields succeed are kept
            // even when others fail.
            LicenseInformation result = new LicenseInformation();

            SafelyExecute(() => result.ActivationKey = source.ActivationKey.ToString());
            SafelyExecute(() => result.ComputerRole = source.ComputerRole.ToString());
            SafelyExecute(() => result.CustomerName = source.CustomerName.ToString());
            // DaysLeft goes through ToString and then Int32.Parse; for example, text "30" gives
            // 30, while text that is not a whole number within Int32 range throws, is swallowed,
            // and leaves DaysLeft at its default.
            SafelyExecute(() => result.DaysLeft = Int32.Parse(source.DaysLeft.ToString()));
            SafelyExecute(() => result.HardwareId = source.HardwareID.ToString());
            // The flag fields are assigned directly, with no ToString.
            SafelyExecute(() => result.IsExpired = source.IsExpired);
            SafelyExecute(() => result.IsLicenseActive = source.IsLicenseActive);
            SafelyExecute(() => result.IsMSP = source.IsMSP);
            SafelyExecute(() => result.IsSiteLicense = source.IsSiteLicense);
            SafelyExecute(() => result.KeyVersion = source.KeyVersion.ToString());
            SafelyExecute(() => result.MachineID = source.MachineID.ToString());
            SafelyExecute(() => result.MachineName = source.MachineName.ToString());
            SafelyExecute(() => result.Organization = source.Organization.ToString());
            SafelyExecute(() => result.OSLanguageID = source.OSLanguageID.ToString());
            SafelyExecute(() => result.OSVersion = source.OSVersion.ToString());
            SafelyExecute(() => result.ProductLanguage = source.ProductLanguage.ToString());
            SafelyExecute(() => result.RemoteActivation = source.RemoteActivation);
            SafelyExecute(() => result.SerialNumber = source.SerialNumber.ToString());
            SafelyExecute(() => result.UninstallCode = source.UninstallCode.ToString());
            SafelyExecute(() => result.Username = source.UserName.ToString());
            SafelyExecute(() => result.VMType = source.VMType.ToString());

            return result;
        }

        /// <summary>
        /// Safely executes the <paramref name="action" /> if its non-null.
        /// </summary>
        /// <param name="action">The action to execute.</param>
        private static void SafelyExecute(Action action)
        {
            // A null action is skipped without error.
            if (action == null)
            {
                return;
            }

            // Any exception from the action is caught and discarded, with nothing logged or
            // rethrown; this is what lets Convert move on after a single field fails.
            try
            {
                action();
            }
            catch (Exception) { }
        }
    }
}
