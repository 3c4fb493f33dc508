/*
 * Checks that RuntimeSettings keeps its values under HKLM\SOFTWARE\Jalnelin. It clears the values,
 * checks that each property reads its default, sets new values, and then reads them back both from
 * the raw registry and through the properties.
 */
using ELLEDEX.Monitor.Configuration;
using ELLEDEX.Monitor.Types;
using Microsoft.Win32;
using Xunit;

namespace Monitor.Tests
{
    public class SettingsTests
    {
        private const string KeyPath = @"SOFTWARE\Jalnelin";

        /// <summary>
        /// CreateSubKey opens the key for writing, or creates it if absent. Passing false to
        /// DeleteValue means a value that is already missing raises no error.
        /// </summary>
        private static void Forget(params string[] names)
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(KeyPath))
            {
                foreach (string name in names)
                    key.DeleteValue(name, false);
            }
        }

        [Fact]
        public void ValuesWrittenAreReadBackAndValuesNeverWrittenReadTheirDefault()
        {
            // Clearing first keeps the default checks independent of earlier runs.
            Forget("ERAServerName", "ERAPort", "MonitorWSUS", "PrioritySendNotificationOnWSUSSynchronization", "ProxyAddress");
            Assert.Null(RuntimeSettings.ERAServerName);
            Assert.Equal(0, RuntimeSettings.ERAPort);
            Assert.False(RuntimeSettings.MonitorWSUS);
            // An unset priority reads as Critical.
            Assert.Equal(Priority.Critical, RuntimeSettings.PrioritySendNotificationOnWSUSSynchronization);
            Assert.Null(RuntimeSettings.ProxySettings);

            RuntimeSettings.ERAServerName = "era.local";
            RuntimeSettings.ERAPort = 2223;
            RuntimeSettings.MonitorWSUS = true;
            RuntimeSettings.PrioritySendNotificationOnWSUSSynchronization = Priority.Low;

            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(KeyPath))
            {
                Assert.Equal("era.local", key.GetValue("ERAServerName"));
                // GetValue returns a boxed int here, so a value stored as a string would fail this
                // check.
                Assert.Equal(2223, key.GetValue("ERAPort"));
            }
            Assert.Equal("era.local", RuntimeSettings.ERAServerName);
            Assert.Equal(2223, RuntimeSettings.ERAPort);
            Assert.True(RuntimeSettings.MonitorWSUS);
            Assert.Equal(Priority.Low, RuntimeSettings.PrioritySendNotificationOnWSUSSynchronization);

            // ProxyAddress was never written, so only the four values set above are removed.
            Forget("ERAServerName", "ERAPort", "MonitorWSUS", "PrioritySendNotificationOnWSUSSynchronization");
        }
    }
}
