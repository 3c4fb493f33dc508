using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using System.Xml.Linq;
using ELLEDEX.Monitor.CloudManagement.Azure;
using ELLEDEX.Monitor.CloudManagement.Azure.Types;
using Xunit;

namespace Monitor.Tests
{
    public class AzureTests
    {
        /// <summary>
        /// The panel enables its connection test with this 36-character value, but not with the 35
        /// characters left after the first is dropped.
        /// </summary>
        private const string SubscriptionId = "11111111-2222-3333-4444-555555555555";

        /// <summary>
        /// Over HTTPS on a fixed port, whose listener certificate stubs/AzureManagement/https.sh makes (.ci/run runs it).
        /// </summary>
        private static AzureManagementStandIn StartStandIn(string certificates)
        {
            // The address is set on the type, so it holds for connections built later in this
            // process until it is set again.
            string prefix = "https://127.0.0.1:8794/";
            AzureConnection.ManagementAddress = prefix;
            return new AzureManagementStandIn(prefix, XElement.Load("subscriptions.xml"), certificates);
        }

        private static void RemoveFromMachineStore(params X509Certificate2[] certificates)
        {
            // Opened for writing because Remove changes the store; generated certificates end up
            // here, as the generation test shows by finding one by thumbprint.
            var store = new X509Store(StoreName.My, StoreLocation.LocalMachine);
            store.Open(OpenFlags.ReadWrite);
            foreach (X509Certificate2 certificate in certificates)
                store.Remove(certificate);
            store.Close();
        }

        [Fact]
        public void ConnectionWithAnUploadedCertificateListsTheInstancesWithTheirEndpointsAndTheVirtualMachinesDisks()
        {
            X509Certificate2 uploaded = CreateSelfSignedCertificate("Monitor connection test");
            X509Certificate2 other = CreateSelfSignedCertificate("Monitor other connection test");
            string certificates = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            File.WriteAllBytes(Path.Combine(certificates, "Azure_Test.cer"), uploaded.Export(X509ContentType.Cert));

            // The panel tests the connection on its UI thread.
            var context = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            using (StartStandIn(certificates))
            {
                // The settings carry only a name, the subscription and the client certificate; the
                // Instances list is read straight from the result, a virtual machine first and a
                // role instance second.
                var instances = new AzureConnection(new AzureSettings { Name = "Test", SubscriptionID = SubscriptionId, ClientCertificate = uploaded }).ListVirtualMachineInstances().Instances;

                Assert.Equal(new[] { "web-vm", "WorkerRole1_IN_0" }, instances.Select(i => i.Name));

                VirtualMachineInstance vm = instances[0];
                Assert.Equal("ReadyRole", vm.Status);
                Assert.Equal(new[] { "SSH 22->22", "HTTP 80->8080" }, vm.Endpoints.Select(e => e.Name + " " + e.PublicPort + "->" + e.LocalPort));
                Assert.Equal(new[] { "web-vm-os ubuntu-22_04-lts", "web-vm-data " }, vm.Disks.Select(d => d.Name + " " + d.SourceImage));
                // Each disk points back to the very instance object it belongs to, so its
                // AttachedTo and the list entry are the same reference.
                Assert.Same(vm, vm.Disks[0].AttachedTo);

                Assert.Equal("StoppedVM", instances[1].Status);
                // The stopped role instance has an empty disk list; Assert.Empty would throw on
                // null, so the list is also non-null.
                Assert.Empty(instances[1].Disks);

                foreach (var refused in new[]
                {
                    new AzureSettings { SubscriptionID = "00000000-0000-0000-0000-000000000000", ClientCertificate = uploaded },
                    new AzureSettings { SubscriptionID = SubscriptionId, ClientCertificate = other },
                })
                {
                    var error = Assert.Throws<AzureCommunicationException>(() => new AzureConnection(refused).ListVirtualMachineInstances());
                    // The error names the failing operation followed by a dash, and the 403 status
                    // appears later in the message.
                    Assert.StartsWith("ListHostedServices - ", error.Message);
                    Assert.Contains("403", error.Message);
                }
            }
            SynchronizationContext.SetSynchronizationContext(context);
            RemoveFromMachineStore(uploaded, other);
            Directory.Delete(certificates, true);
        }

        private static X509Certificate2 CreateSelfSignedCertificate(string subjectName)
        {
            // The generator is private and static on the panel type, so it is invoked through
            // reflection with the subject name as its only argument; GetMethod returns null if it
            // cannot find the method, and the call then throws.
            return (X509Certificate2)typeof(AzureConfiguration).GetMethod("CreateSelfSignedCertificate", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { subjectName });
        }

        [Fact]
        public void GeneratedCertificateIsSelfSignedWithItsKeyAndInstalledInTheMachineStore()
        {
            // The certificate holds its private key, its subject and issuer match (self-signed),
            // it is signed with SHA-512 and RSA, and its first enhanced key usage has the expected
            // identifier.
            X509Certificate2 certificate = CreateSelfSignedCertificate("Monitor test");

            Assert.True(certificate.HasPrivateKey);
            Assert.Equal("CN=Monitor test", certificate.Subject);
            Assert.Equal(certificate.Subject, certificate.Issuer);
            Assert.Equal("sha512RSA", certificate.SignatureAlgorithm.FriendlyName);
            Assert.Equal("1.3.6.1.5.5.7.3.1", ((X509EnhancedKeyUsageExtension)certificate.Extensions["2.5.29.37"]).EnhancedKeyUsages[0].Value);
            // Exporting to PFX with a password and loading it back still gives a private key, so
            // the key can be exported.
            Assert.NotNull(new X509Certificate2(certificate.Export(X509ContentType.Pfx, "secret"), "secret").PrivateKey);

            var store = new X509Store(StoreName.My, StoreLocation.LocalMachine);
            store.Open(OpenFlags.ReadWrite);
            // Generation also installs the certificate, since it is found by thumbprint in the
            // local machine's personal store.
            Assert.NotEmpty(store.Certificates.Find(X509FindType.FindByThumbprint, certificate.Thumbprint, false));
            store.Close();
            RemoveFromMachineStore(certificate);
        }

        [Fact]
        public void TestConnectionIsEnabledOnlyWithNameSubscriptionIdOfThirtySixAndCertificate()
        {
            var shown = new AzureSettings { Name = "Shown", SubscriptionID = "shown" };
            // The Controls indexer looks only at the panel's direct children, so txtName and
            // testConnectionButton must sit directly on the panel.
            var panel = new AzureConfiguration(shown);
            var button = panel.Controls["testConnectionButton"];
            var certificate = CreateSelfSignedCertificate("Monitor panel test");
            Assert.Equal("Shown", panel.Controls["txtName"].Text);

            panel.SetSettings(new AzureSettings { Name = "Test", SubscriptionID = SubscriptionId, ClientCertificate = certificate });
            Assert.True(button.Enabled);
            // Switching to other settings leaves the ones shown before as they were.
            Assert.Equal(new[] { "Shown", "shown" }, new[] { shown.Name, shown.SubscriptionID });

            // A name made only of whitespace counts as empty and disables the button.
            panel.SetSettings(new AzureSettings { Name = " ", SubscriptionID = SubscriptionId, ClientCertificate = certificate });
            Assert.False(button.Enabled);

            panel.SetSettings(new AzureSettings { Name = "Test", SubscriptionID = SubscriptionId.Substring(1), ClientCertificate = certificate });
            Assert.False(button.Enabled);

            // Without a certificate the button stays off. SetSettings alone does not mark the
            // configuration changed; an edit in a control does, as the next steps show.
            panel.SetSettings(new AzureSettings { Name = "Test", SubscriptionID = SubscriptionId });
            Assert.False(button.Enabled);
            Assert.False(panel.ConfigurationChanged);

            panel.Controls["txtName"].Text = "Renamed";
            Assert.True(panel.ConfigurationChanged);
            // GetSettings reads the edited text box, so the new name comes back.
            Assert.Equal("Renamed", panel.GetSettings().Name);

            RemoveFromMachineStore(certificate);
        }
    }
}
