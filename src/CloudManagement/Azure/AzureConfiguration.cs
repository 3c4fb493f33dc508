/*
 * WinForms control that edits one AzureSettings object in place. The name and subscription ID
 * boxes write into it on every text change. The certificate buttons either create a self-signed
 * machine certificate through CertEnroll and save .pfx and .cer copies, or load a .pfx into the
 * local machine personal store. Each edit goes through FireConfigurationChanged, which refreshes
 * the test button from IsValid and, unless events are suppressed, marks the control changed and
 * notifies listeners. GetSettings returns the edited object itself, and the test button builds an
 * AzureConnection from it and reports progress through OnConfigurationTested.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;
using ELLEDEX.Monitor.CloudManagement.Azure.Utils;
using CERTENROLLLib;

namespace ELLEDEX.Monitor.CloudManagement.Azure
{
    public class AzureConfiguration : UserControl
    {
        /// <summary>
        /// While true, FireConfigurationChanged only refreshes the test button: it does not set
        /// ConfigurationChanged or raise OnConfigurationChanged. The constructor and SetSettings
        /// set it so that filling the controls from code does not count as a user edit.
        /// </summary>
        private bool disableEvents;
        /// <summary>
        /// The object being edited. Handlers mutate it directly, and GetSettings hands out this
        /// same reference rather than a copy.
        /// </summary>
        private AzureSettings settings = new AzureSettings();

        private System.ComponentModel.IContainer components = null;
        private Label noteThirdLineLabel;
        private Label noteSecondLineLabel;
        private Label noteFirstLineLabel;
        private Button loadCertificateButton;
        private Button generateCertificateButton;
        private TextBox managementCertificateTextbox;
        private Label managementCertificateLabel;
        private Label subscriptionIDLabel;
        private TextBox subscriptionIDTextBox;
        private LinkLabel manualSSLLabel;
        private Button testConnectionButton;
        private TextBox txtName;
        private Label nameLabel;

        public delegate void ConfigurationChangedHandler();
        public event ConfigurationChangedHandler OnConfigurationChanged;

        /// <summary>
        /// The calls in this class report progress as (isEnded false, isError false), success as
        /// (true, false), and failure as (true, true), with the exception text in the message.
        /// </summary>
        public delegate void ConfigurationTestedHandler(string message, bool isEnded, bool isError);
        public event ConfigurationTestedHandler OnConfigurationTested;

        public AzureConfiguration()
        {
            // Set before the controls are built so that no handler running during
            // InitializeComponent marks the configuration changed.
            this.disableEvents = true;
            InitializeComponent();
            settings = new AzureSettings();

            this.disableEvents = false;
        }

        /// <summary>
        /// Chains to the parameterless constructor, which builds the controls, and then shows the
        /// given settings.
        /// </summary>
        public AzureConfiguration(AzureSettings settings) : this()
        {
            this.SetSettings(settings);
        }

        private bool _ConfigurationChanged;
        /// <summary>
        /// Set by every user edit that passes through FireConfigurationChanged and cleared only by
        /// MarkUnchanged. SetSettings does not reset it.
        /// </summary>
        public bool ConfigurationChanged
        {
            get { return _ConfigurationChanged; }
            private set { _ConfigurationChanged = value; }
        }

        private void FireConfigurationChanged()
        {
            // Runs before the suppression check so the test button follows validity even while
            // settings are being filled in from code.
            this.testConnectionButton.Enabled = this.IsValid();
            if (this.disableEvents)
                return;

            this.ConfigurationChanged = true;
            if (this.OnConfigurationChanged != null)
                this.OnConfigurationChanged();
        }

        /// <summary>
        /// Application.DoEvents lets the message repaint before the connection test, which runs on
        /// the UI thread, blocks it. Nothing is pumped when no handler is subscribed.
        /// </summary>
        private void FireConfigurationTested(string message, bool isEnded, bool isError)
        {
            if (this.OnConfigurationTested != null)
            {
                this.OnConfigurationTested(message, isEnded, isError);
                Application.DoEvents();
            }
        }

        public AzureSettings GetSettings()
        {
            return this.settings;
        }

        /// <summary>
        /// Shows the given settings without raising change events. The passed object becomes
        /// current first, so the TextChanged handlers that still run during the assignments write
        /// into it and not into the previously shown one.
        /// </summary>
        public void SetSettings(AzureSettings settings)
        {
            this.disableEvents = true;
            this.settings = settings;
            this.txtName.Text = settings.Name;
            this.subscriptionIDTextBox.Text = settings.SubscriptionID;

            // Without a certificate, the thumbprint box keeps whatever text it showed before.
            if(settings.ClientCertificate != null)
                this.managementCertificateTextbox.Text = settings.ClientCertificate.Thumbprint;

            this.disableEvents = false;
            // Re-evaluated here because the assignments above raise no check when neither text
            // changes.
            this.testConnectionButton.Enabled = this.IsValid();
        }

        /// <summary>
        /// Clears only the changed flag. It touches neither settings nor the controls and raises no
        /// event.
        /// </summary>
        public void MarkUnchanged()
        {
            this.ConfigurationChanged = false;
        }

        /// <summary>
        /// Copies the raw text on every keystroke without trimming, so IsValid's length check
        /// counts any surrounding spaces.
        /// </summary>
        private void SubscriptionIDTextBox_TextChanged(object sender, EventArgs e)
        {
            this.settings.SubscriptionID = this.subscriptionIDTextBox.Text;
            this.FireConfigurationChanged();
        }

        /// <summary>
        /// Requires a non-blank name, a certificate, and a subscription ID of exactly 36
        /// characters, which is the length of a hyphenated GUID (8+4+4+4+12 = 32 hex digits plus 4
        /// hyphens). The content is not parsed, so any 36 characters pass, while a 32-digit GUID
        /// without hyphens fails.
        /// </summary>
        private bool IsValid()
        {
            return !String.IsNullOrWhiteSpace(this.settings.Name) && !String.IsNullOrWhiteSpace(this.settings.SubscriptionID) && this.settings.SubscriptionID.Length == 36 && this.settings.ClientCertificate != null;
        }

        /// <summary>
        /// The trimmed name becomes part of both file names: for example, the name "Prod" gives
        /// Azure_Prod.pfx and Azure_Prod.cer in the chosen folder, replacing any existing files.
        /// Cancelling the folder dialog returns silently. Every other failure is shown in a message
        /// box, and settings change only once both files have been written.
        /// </summary>
        private void GenerateCertificateButton_Click(object sender, EventArgs e)
        {
            try
            {
                if(String.IsNullOrWhiteSpace(this.txtName.Text))
                    throw new Exception("Please input a subscription name first.");

                string folderPath = DialogHelper.GetFolderDialogResult();
                if (String.IsNullOrEmpty(folderPath))
                    return;

                var password = Microsoft.VisualBasic.Interaction.InputBox("Please input a password for the certificate file.", "Password");
                // The password protects the exported .pfx, so an empty reply is rejected. A
                // cancelled prompt also yields an empty string.
                if (String.IsNullOrEmpty(password))
                    throw new Exception("Password cannot be empty.");

                var cert = AzureConfiguration.CreateSelfSignedCertificate("Jalnelin on " + Environment.MachineName);

                var subscriptionName = this.txtName.Text.Trim();
                // The .pfx carries the private key encrypted with the entered password, while the
                // .cer holds only the public certificate.
                var pfx = cert.Export(X509ContentType.Pfx, password);
                var cer = cert.Export(X509ContentType.Cert);

                var pfxFilename = "Azure_" + subscriptionName + ".pfx";
                AzureConfiguration.WriteFile(pfx, System.IO.Path.Combine(folderPath, pfxFilename));

                var cerFilename = "Azure_" + subscriptionName + ".cer";
                AzureConfiguration.WriteFile(cer, System.IO.Path.Combine(folderPath, cerFilename));

                this.settings.ClientCertificate = cert;
                // The thumbprint box has no TextChanged handler, so FireConfigurationChanged is
                // called explicitly below.
                this.managementCertificateTextbox.Text = cert.Thumbprint;

                this.FireConfigurationChanged();
                MessageBox.Show("The certificates have been generated.\r\n\r\nYou will need to upload " + cerFilename + " to the Windows Azure Management Portal. You can use " + pfxFilename + " to import it on other computers.", "Windows Azure", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                MessageBox.Show(String.Format("Cannot create certificate: {0}", ex.Message), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Imports a .pfx with machine key storage and with exportable, persisted keys, and rejects
        /// one without a private key. It then adds the certificate to the local machine personal
        /// store. An empty or cancelled password prompt is passed through as an empty string, and a
        /// wrong password makes the constructor throw, which is reported below.
        /// </summary>
        private void LoadCertificateButton_Click(object sender, EventArgs e)
        {
            try
            {
                string path = DialogHelper.GetOpenFileDialogResult("Certificate files (*.pfx)|*.pfx");
                if (String.IsNullOrEmpty(path))
                    return;

                var password = Microsoft.VisualBasic.Interaction.InputBox("Please input the password for the certficate file.", "Password");
                X509Certificate2 certificate = new X509Certificate2(path, password, X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.Exportable | X509KeyStorageFlags.PersistKeySet);
                if (!certificate.HasPrivateKey)
                    throw new Exception("PFX file doesn't contain the private key.");


                this.settings.ClientCertificate = certificate;
                this.managementCertificateTextbox.Text = certificate.Thumbprint;

                // Opened read-write because Add modifies the store. Writing to the local machine
                // store needs administrative rights.
                InStore(store =>
                {
                    if (store.Certificates.Contains(certificate))
                        store.Certificates.Remove(certificate);

                    store.Add(certificate);
                }, true);

                this.FireConfigurationChanged();
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                MessageBox.Show("Platform not supported. Please use the instructions bellow to find out how to manually generate a certificate.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(String.Format("Cannot load certificate: {0}", ex.Message), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the local machine personal store, runs the action, and closes the store even if
        /// the action throws. Read-only callers open it with OpenExistingOnly, so the store must
        /// already exist.
        /// </summary>
        private static void InStore(Action<X509Store> action, bool writable = false)
        {
            var store = new X509Store(StoreName.My, StoreLocation.LocalMachine);
            store.Open(writable ? OpenFlags.ReadWrite : OpenFlags.OpenExistingOnly);

            try
            {
                action(store);
            }
            finally
            {
                store.Close();
            }
        }

        /// <summary>
        /// The existing file is deleted first because OpenWrite does not truncate: writing a
        /// shorter array over a longer file would otherwise leave the old trailing bytes in place.
        /// </summary>
        private static void WriteFile(byte[] data, string filename)
        {
            if (System.IO.File.Exists(filename))
                System.IO.File.Delete(filename);

            var fileStream = System.IO.File.OpenWrite(filename);
            fileStream.Write(data, 0, data.Length);
            fileStream.Flush();
            fileStream.Close();
            fileStream.Dispose();
        }

        /// <summary>
        /// Uses the CertEnroll COM API to build a self-signed certificate whose subject and issuer
        /// are both CN=subjectName. It has a 2048-bit machine-context signature key, SHA-512
        /// signing, a server authentication EKU, and is valid for three years from now. Installing
        /// the response puts it in the machine context; it is then exported as a PFX with an empty
        /// password and loaded back as an exportable X509Certificate2.
        /// </summary>
        private static X509Certificate2 CreateSelfSignedCertificate(string subjectName)
        {
            // create DN for subject and issuer

            var dn = new CX500DistinguishedName();
            dn.Encode("CN=" + subjectName, X500NameFlags.XCN_CERT_NAME_STR_NONE);

            // create a new private key for the certificate

            CX509PrivateKey privateKey = new CX509PrivateKey();
            privateKey.ProviderName = "Microsoft Base Cryptographic Provider v1.0";
            privateKey.MachineContext = true;
            privateKey.Length = 2048;
            privateKey.KeySpec = X509KeySpec.XCN_AT_SIGNATURE;
            // Plaintext export lets CreatePFX below write out the private key.
            privateKey.ExportPolicy = X509PrivateKeyExportFlags.XCN_NCRYPT_ALLOW_PLAINTEXT_EXPORT_FLAG;
            privateKey.Create();

            // Use the stronger SHA512 hashing algorithm
            var hashobj = new CObjectId();
            hashobj.InitializeFromAlgorithmName(ObjectIdGroupId.XCN_CRYPT_HASH_ALG_OID_GROUP_ID,
            ObjectIdPublicKeyFlags.XCN_CRYPT_OID_INFO_PUBKEY_ANY,
            AlgorithmFlags.AlgorithmFlagsNone, "SHA512");

            // Add extended key usage
            var oid = new CObjectId();
            oid.InitializeFromValue("1.3.6.1.5.5.7.3.1"); // SSL server
            var oidlist = new CObjectIds();
            oidlist.Add(oid);
            var eku = new CX509ExtensionEnhancedKeyUsage();
            eku.InitializeEncode(oidlist);

            // Create the self signing request
            var cert = new CX509CertificateRequestCertificate();
            // The empty string passes no template name.
            cert.InitializeFromPrivateKey(X509CertificateEnrollmentContext.ContextMachine, privateKey, "");
            cert.Subject = dn;
            cert.Issuer = dn; // the issuer and the subject are the same
            cert.NotBefore = DateTime.Now;
            // Three years from now, matching the 1095 days (3 × 365) used in the manual OpenSSL
            // instructions.
            cert.NotAfter = DateTime.Now.AddYears(3);
            cert.X509Extensions.Add((CX509Extension)eku); // add the EKU
            cert.HashAlgorithm = hashobj; // Specify the hashing algorithm
            cert.Encode(); // encode the certificate

            // Do the final enrollment process
            var enroll = new CX509Enrollment();
            enroll.InitializeFromRequest(cert); // load the certificate
            enroll.CertificateFriendlyName = subjectName; // Optional: add a friendly name
            string csr = enroll.CreateRequest(); // Output the request in base64
                                                 // and install it back as the response
            enroll.InstallResponse(InstallResponseRestrictionFlags.AllowUntrustedCertificate,
                csr, EncodingType.XCN_CRYPT_STRING_BASE64, ""); // no password
                                                                // output a base64 encoded PKCS#12 so we can import it back to the .Net security classes
            var base64encoded = enroll.CreatePFX("", // no password, this is for internal consumption
                PFXExportOptions.PFXExportChainWithRoot);

            // instantiate the target class with the PKCS#12 data (and the empty password)
            return new System.Security.Cryptography.X509Certificates.X509Certificate2(
                System.Convert.FromBase64String(base64encoded), "",
                // mark the private key as exportable (this is usually what you want to do)
                System.Security.Cryptography.X509Certificates.X509KeyStorageFlags.Exportable
            );
        }

        /// <summary>
        /// Shows OpenSSL steps that produce the same artefacts as the generate button: a 2048-bit
        /// key, a self-signed .cer valid for 1095 days, and a .pfx for the load button.
        /// </summary>
        private void ManualSSLLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MessageBox.Show("Manual SSL Certificate Generation:\n\n1. Go to http://slproweb.com/products/Win32OpenSSL.html .\n" +
"2. Download and install Win32 OpenSSL Light\n" +
"3. Open command prompt (cmd) and browse c:\\OpenSSL-Win32\\bin (cd c:\\OpenSSL-Win32\\bin)\n" +
"4. Type: set OPENSSL_CONF=C:\\OpenSSL-Win32\\bin\\openssl.cfg\n" +
"4. Type: openssl genrsa -out jalnelin.key 2048\n" +
"5. Type: openssl req -new -x509 -key jalnelin.key -out jalnelin.cer -days 1095 -subj /CN=jalnelin\n" +
"6. Type: openssl pkcs12 -export -out jalnelin.pfx -inkey jalnelin.key -in jalnelin.cer\n" +
"6. Copy jalnelin.cer and jalnelin.pfx from openssl's bin folder to a safe location\n" +
"7. Upload jalnelin.cer to Windows Azure Management Portal\n" +
"8. Load jalnelin.pfx into Jalnelin Manager.", "Instructions", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Runs synchronously on the UI thread, and a successful instance listing is the success
        /// test. Any exception, whether from building the connection or from the call, becomes the
        /// final error report.
        /// </summary>
        private void TestConnectionButton_Click(object sender, EventArgs e)
        {
            try
            {
                this.FireConfigurationTested("Testing configuration...", false, false);
                AzureConnection connection = new AzureConnection(this.settings);
                connection.ListVirtualMachineInstances();

                this.FireConfigurationTested("Configuration tested successfully.", true, false);
            }
            catch (Exception ex)
            {
                this.FireConfigurationTested("Configuration error: " + ex.Message, true, true);
            }
        }

        /// <summary>
        /// Like the subscription ID handler, this copies the untrimmed text into settings, and
        /// IsValid rejects it only when it is blank.
        /// </summary>
        private void TxtName_TextChanged(object sender, EventArgs e)
        {
            this.settings.Name = this.txtName.Text;
            this.FireConfigurationChanged();
        }

        /// <summary>
        /// Disposes the designer container when disposing is true, then lets the base control
        /// release itself and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout of thirteen controls. Only txtName and subscriptionIDTextBox
        /// have TextChanged handlers, and both cap input at 50 characters. The thumbprint box is
        /// read-only, and the test button starts disabled until IsValid passes.
        /// </summary>
        private void InitializeComponent()
        {
            this.noteThirdLineLabel = new System.Windows.Forms.Label();
            this.noteSecondLineLabel = new System.Windows.Forms.Label();
            this.noteFirstLineLabel = new System.Windows.Forms.Label();
            this.loadCertificateButton = new System.Windows.Forms.Button();
            this.generateCertificateButton = new System.Windows.Forms.Button();
            this.managementCertificateTextbox = new System.Windows.Forms.TextBox();
            this.managementCertificateLabel = new System.Windows.Forms.Label();
            this.subscriptionIDLabel = new System.Windows.Forms.Label();
            this.subscriptionIDTextBox = new System.Windows.Forms.TextBox();
            this.manualSSLLabel = new System.Windows.Forms.LinkLabel();
            this.testConnectionButton = new System.Windows.Forms.Button();
            this.txtName = new System.Windows.Forms.TextBox();
            this.nameLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // noteThirdLineLabel
            // 
            this.noteThirdLineLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.noteThirdLineLabel.ForeColor = System.Drawing.SystemColors.GrayText;
            this.noteThirdLineLabel.Location = new System.Drawing.Point(22, 211);
            this.noteThirdLineLabel.Name = "noteThirdLineLabel";
            this.noteThirdLineLabel.Size = new System.Drawing.Size(349, 13);
            this.noteThirdLineLabel.TabIndex = 11;
            this.noteThirdLineLabel.Text = "- Click Upload Certificate in Management Certificate section";
            // 
            // noteSecondLineLabel
            // 
            this.noteSecondLineLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.noteSecondLineLabel.AutoSize = true;
            this.noteSecondLineLabel.ForeColor = System.Drawing.SystemColors.GrayText;
            this.noteSecondLineLabel.Location = new System.Drawing.Point(22, 198);
            this.noteSecondLineLabel.Name = "noteSecondLineLabel";
            this.noteSecondLineLabel.Size = new System.Drawing.Size(258, 13);
            this.noteSecondLineLabel.TabIndex = 10;
            this.noteSecondLineLabel.Text = "- Log into the Management Portal and go to Settings";
            // 
            // noteFirstLineLabel
            // 
            this.noteFirstLineLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.noteFirstLineLabel.AutoSize = true;
            this.noteFirstLineLabel.ForeColor = System.Drawing.SystemColors.GrayText;
            this.noteFirstLineLabel.Location = new System.Drawing.Point(3, 185);
            this.noteFirstLineLabel.Name = "noteFirstLineLabel";
            this.noteFirstLineLabel.Size = new System.Drawing.Size(319, 13);
            this.noteFirstLineLabel.TabIndex = 9;
            this.noteFirstLineLabel.Text = "Upload the certificate to the Windows Azure Management Portal:";
            // 
            // loadCertificateButton
            // 
            this.loadCertificateButton.Location = new System.Drawing.Point(300, 98);
            this.loadCertificateButton.Name = "loadCertificateButton";
            this.loadCertificateButton.Size = new System.Drawing.Size(153, 23);
            this.loadCertificateButton.TabIndex = 7;
            this.loadCertificateButton.Text = "Load Existing Certificate";
            this.loadCertificateButton.UseVisualStyleBackColor = true;
            this.loadCertificateButton.Click += new System.EventHandler(this.LoadCertificateButton_Click);
            // 
            // generateCertificateButton
            // 
            this.generateCertificateButton.Location = new System.Drawing.Point(137, 98);
            this.generateCertificateButton.Name = "generateCertificateButton";
            this.generateCertificateButton.Size = new System.Drawing.Size(153, 23);
            this.generateCertificateButton.TabIndex = 6;
            this.generateCertificateButton.Text = "Generate New Certificate";
            this.generateCertificateButton.UseVisualStyleBackColor = true;
            this.generateCertificateButton.Click += new System.EventHandler(this.GenerateCertificateButton_Click);
            // 
            // managementCertificateTextbox
            // 
            this.managementCertificateTextbox.Location = new System.Drawing.Point(137, 71);
            this.managementCertificateTextbox.Name = "managementCertificateTextbox";
            this.managementCertificateTextbox.ReadOnly = true;
            this.managementCertificateTextbox.Size = new System.Drawing.Size(316, 21);
            this.managementCertificateTextbox.TabIndex = 5;
            this.managementCertificateTextbox.TabStop = false;
            // 
            // managementCertificateLabel
            // 
            this.managementCertificateLabel.AutoSize = true;
            this.managementCertificateLabel.Location = new System.Drawing.Point(5, 74);
            this.managementCertificateLabel.Name = "managementCertificateLabel";
            this.managementCertificateLabel.Size = new System.Drawing.Size(126, 13);
            this.managementCertificateLabel.TabIndex = 4;
            this.managementCertificateLabel.Text = "Management Certificate:";
            // 
            // subscriptionIDLabel
            // 
            this.subscriptionIDLabel.AutoSize = true;
            this.subscriptionIDLabel.Location = new System.Drawing.Point(5, 48);
            this.subscriptionIDLabel.Name = "subscriptionIDLabel";
            this.subscriptionIDLabel.Size = new System.Drawing.Size(83, 13);
            this.subscriptionIDLabel.TabIndex = 2;
            this.subscriptionIDLabel.Text = "Subscription ID:";
            // 
            // subscriptionIDTextBox
            // 
            this.subscriptionIDTextBox.Location = new System.Drawing.Point(137, 45);
            this.subscriptionIDTextBox.MaxLength = 50;
            this.subscriptionIDTextBox.Name = "subscriptionIDTextBox";
            this.subscriptionIDTextBox.Size = new System.Drawing.Size(316, 21);
            this.subscriptionIDTextBox.TabIndex = 3;
            this.subscriptionIDTextBox.TextChanged += new System.EventHandler(this.SubscriptionIDTextBox_TextChanged);
            // 
            // manualSSLLabel
            // 
            this.manualSSLLabel.AutoSize = true;
            this.manualSSLLabel.Location = new System.Drawing.Point(134, 124);
            this.manualSSLLabel.Name = "manualSSLLabel";
            this.manualSSLLabel.Size = new System.Drawing.Size(203, 13);
            this.manualSSLLabel.TabIndex = 8;
            this.manualSSLLabel.TabStop = true;
            this.manualSSLLabel.Text = "How to manually generate the certificate";
            this.manualSSLLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ManualSSLLabel_LinkClicked);
            // 
            // testConnectionButton
            // 
            this.testConnectionButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.testConnectionButton.Enabled = false;
            this.testConnectionButton.Location = new System.Drawing.Point(3, 237);
            this.testConnectionButton.Name = "testConnectionButton";
            this.testConnectionButton.Size = new System.Drawing.Size(104, 23);
            this.testConnectionButton.TabIndex = 12;
            this.testConnectionButton.Text = "Test Connection";
            this.testConnectionButton.UseVisualStyleBackColor = true;
            this.testConnectionButton.Click += new System.EventHandler(this.TestConnectionButton_Click);
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(137, 18);
            this.txtName.MaxLength = 50;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(316, 21);
            this.txtName.TabIndex = 1;
            this.txtName.TextChanged += new System.EventHandler(this.TxtName_TextChanged);
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.Location = new System.Drawing.Point(5, 21);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(38, 13);
            this.nameLabel.TabIndex = 0;
            this.nameLabel.Text = "Name:";
            // 
            // AzureConfiguration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.nameLabel);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.testConnectionButton);
            this.Controls.Add(this.manualSSLLabel);
            this.Controls.Add(this.noteThirdLineLabel);
            this.Controls.Add(this.noteSecondLineLabel);
            this.Controls.Add(this.noteFirstLineLabel);
            this.Controls.Add(this.loadCertificateButton);
            this.Controls.Add(this.generateCertificateButton);
            this.Controls.Add(this.managementCertificateTextbox);
            this.Controls.Add(this.managementCertificateLabel);
            this.Controls.Add(this.subscriptionIDLabel);
            this.Controls.Add(this.subscriptionIDTextBox);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "AzureConfiguration";
            this.Size = new System.Drawing.Size(479, 263);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
