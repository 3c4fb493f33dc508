/*
 * Drives MonitorSettingsForm directly against the Manager's values under SOFTWARE\Jalnelin in
 * HKLM. Every test therefore runs inside WithSettings, which snapshots that key and restores it
 * afterwards. Values are seeded through RuntimeSettings, and controls are found by their displayed
 * text and edited as a user would. The first test checks that OK writes back the seeded values
 * plus the edits. The second answers a conflict prompt from a timer, and the third calls the
 * form's private module lookup against a VendorServerStandIn.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ELLEDEX.Monitor.Configuration;
using ELLEDEX.Monitor.Types;
using Microsoft.Win32;
using Xunit;

namespace Monitor.Tests
{
    public class ManagerFormTests
    {
        /// <summary>
        /// Runs the test on the Manager's settings and puts the machine's settings back afterwards.
        /// </summary>
        private static void WithSettings(Action test)
        {
            // Each value is kept with its registry kind, so the restore writes it back as the same
            // type and not as a string.
            var saved = new Dictionary<string, Tuple<object, RegistryValueKind>>();
            // CreateSubKey opens the key, or creates it if missing, so the snapshot also works
            // where the key does not exist yet.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Jalnelin"))
                foreach (string name in key.GetValueNames())
                    saved[name] = Tuple.Create(key.GetValue(name), key.GetValueKind(name));
            try
            {
                test();
            }
            finally
            {
                // Runs even when the test throws. Deleting every value first means values the test
                // added do not survive; the snapshot is then written back.
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Jalnelin"))
                {
                    foreach (string name in key.GetValueNames())
                        key.DeleteValue(name);
                    foreach (var value in saved)
                        key.SetValue(value.Key, value.Value.Item1, value.Value.Item2);
                }
            }
        }

        /// <summary>
        /// Returns every value as text, keyed by name, for comparing before and after; numbers and
        /// flags come out in their ToString form, so an unchecked box reads as "0".
        /// </summary>
        private static Dictionary<string, string> Stored()
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Jalnelin"))
                return key.GetValueNames().ToDictionary(name => name, name => key.GetValue(name).ToString());
        }

        /// <summary>
        /// Depth-first search for the first control of type T whose Text matches. A matching
        /// control is taken as it is; otherwise the search goes into that control's children, and
        /// null comes back when nothing matches. Text boxes and numeric boxes show their value as
        /// Text, which is how the tests find them by the seeded values.
        /// </summary>
        private static T Find<T>(Control parent, string text) where T : Control
        {
            return parent.Controls.Cast<Control>()
                .SelectMany(control => control is T && control.Text == text ? new[] { (T)control } : new[] { Find<T>(control, text) })
                .FirstOrDefault(control => control != null);
        }

        [Fact]
        public void LoadThenSaveKeepsEveryValueAndOnlyEditsEnableApply()
        {
            WithSettings(() =>
            {
                // Seeds values across the form's areas, so a save that lost or changed any of them
                // would no longer match the snapshot.
                RuntimeSettings.MonitorERA = true;
                RuntimeSettings.ERAServerName = "era.local";
                RuntimeSettings.ERAWindowsAuthentication = true;
                RuntimeSettings.ERADomain = "CORP";
                RuntimeSettings.ERAUsername = "admin";
                RuntimeSettings.ERAPassword = "era-secret";
                RuntimeSettings.ERAPort = 2223;
                RuntimeSettings.SendNotificationOnERAClientThreat = true;
                RuntimeSettings.EnableAutotask = true;
                RuntimeSettings.AutotaskAccountId = "29683";
                RuntimeSettings.AutotaskAccountName = "Fabrikam";
                RuntimeSettings.AutotaskQueueId = "5";
                RuntimeSettings.AutotaskQueueName = "Client Portal";
                RuntimeSettings.AutotaskUsername = "api@example.test";
                RuntimeSettings.AutotaskPassword = "at-secret";
                RuntimeSettings.AutotaskCreateCriticalTickets = true;
                RuntimeSettings.AutotaskCreateElevatedTickets = false;
                RuntimeSettings.AutotaskCreateNormalTickets = false;
                RuntimeSettings.AutotaskCreateLowTickets = true;
                RuntimeSettings.MonitorStorageCraft = true;
                RuntimeSettings.SendNotificationOnStorageCraftFailedBackups = true;
                RuntimeSettings.SendNotificationOnStorageCraftSuccessfulBackups = false;
                RuntimeSettings.SendNotificationOnStorageCraftLicenseExpiration = true;
                RuntimeSettings.PrioritySendNotificationOnStorageCraftFailedBackups = Priority.Elevated;
                RuntimeSettings.PrioritySendNotificationOnStorageCraftSuccessfulBackups = Priority.Critical;
                RuntimeSettings.PrioritySendNotificationOnStorageCraftLicenseExpiration = Priority.Low;
                RuntimeSettings.StorageCraftLicenseExpirationThreshold = 30;
                RuntimeSettings.MonitorWSUS = true;
                RuntimeSettings.WSUSIncludeDownstreamComputers = true;
                RuntimeSettings.SendNotificationOnWSUSSynchronization = true;
                RuntimeSettings.PrioritySendNotificationOnWSUSSynchronization = Priority.Normal;

                // The expected result is the stored snapshot with only the four edits below
                // applied; every other value must come back as it was.
                Dictionary<string, string> expected = Stored();
                expected["ERAServerName"] = "era2.local";
                expected["AutotaskUsername"] = "tickets@example.test";
                expected["StorageCraftLicenseExpirationThreshold"] = "14";
                expected["WSUSIncludeDownstreamComputers"] = "0";

                using (var form = new MonitorSettingsForm())
                {
                    form.Show();
                    Button apply = Find<Button>(form, "Apply");
                    // Apply starts disabled, so loading and showing the form must not count as an
                    // edit.
                    Assert.False(apply.Enabled);

                    // Checking a notification box enables Apply; the final comparison shows it
                    // changes no stored value.
                    CheckBox notification = Find<CheckBox>(form, "Notification 3");
                    notification.Checked = true;
                    Assert.True(apply.Enabled);

                    Find<TextBox>(form, "era.local").Text = "era2.local";
                    Find<TextBox>(form, "api@example.test").Text = "tickets@example.test";
                    // The numeric box is found by its shown value 30, the threshold seeded above,
                    // and set to 14.
                    Find<NumericUpDown>(form, "30").Value = 14;
                    Find<CheckBox>(form, "Include downstream computers").Checked = false;

                    // Clicking OK saves; the form is disposed before the registry is read back.
                    Find<Button>(form, "OK").PerformClick();
                }

                // Both sides are ordered by name so the comparison does not depend on the order of
                // the registry values.
                Assert.Equal(expected.OrderBy(value => value.Key), Stored().OrderBy(value => value.Key));
            });
        }

        [Fact]
        public void DecliningRemoteDesktopOverRemoteControlLeavesOnlyRemoteControl()
        {
            WithSettings(() =>
            {
                using (var form = new MonitorSettingsForm())
                {
                    form.Show();
                    CheckBox remoteDesktop = Find<CheckBox>(form, "Enable Remote Desktop");
                    CheckBox remoteControl = Find<CheckBox>(form, "Enable Remote Control");
                    remoteControl.Checked = true;

                    // Answers No to the conflict prompt once it shows.
                    var timer = new Timer { Interval = 100 };
                    // A Windows Forms timer ticks on this thread while the prompt's message loop
                    // runs. Every 100 ms it looks for an open form titled Autotask and clicks its
                    // No button.
                    timer.Tick += (sender, e) =>
                    {
                        Form prompt = Application.OpenForms.Cast<Form>().FirstOrDefault(open => open.Text == "Autotask");
                        if (prompt != null)
                        {
                            // Stopped before the click so that a later tick cannot click again.
                            timer.Stop();
                            Find<Button>(prompt, "No").PerformClick();
                        }
                    };
                    timer.Start();
                    // Checking remote desktop while remote control is on raises the conflict
                    // prompt; answering No leaves remote desktop unchecked and remote control on.
                    remoteDesktop.Checked = true;
                    timer.Dispose();

                    Assert.False(remoteDesktop.Checked);
                    Assert.True(remoteControl.Checked);
                }
            });
        }

        [Fact]
        public void ModuleInformationComesFromTheCustomServerByNumber()
        {
            string packages = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            File.WriteAllText(Path.Combine(packages, "5_1.4.0.zip"), "");
            int port = Loopback.FreePort();

            WithSettings(() =>
            {
                RuntimeSettings.CustomServerAddress = "http://127.0.0.1:" + port;
                using (new VendorServerStandIn("http://127.0.0.1:" + port + "/", packages, "2024050101"))
                using (var form = new MonitorSettingsForm())
                {
                    // GetServerModuleInfo is a private instance method, so it is found by
                    // reflection and invoked with the module number.
                    MethodInfo getServerModuleInfo = typeof(MonitorSettingsForm).GetMethod("GetServerModuleInfo", BindingFlags.NonPublic | BindingFlags.Instance);
                    var info = (ServerModuleInfo)getServerModuleInfo.Invoke(form, new object[] { 5 });

                    Assert.Equal("1.4.0", info.Version);
                    Assert.Equal("http://127.0.0.1:" + port + "/packages/5_1.4.0.zip", info.DownloadUrl);
                    Assert.Null(getServerModuleInfo.Invoke(form, new object[] { 2 }));
                }
            });

            Directory.Delete(packages, true);
        }
    }
}
