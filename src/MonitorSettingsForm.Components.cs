/*
 * Builds the tabbed settings window in code and ties the controls' change events to a shared
 * handler that enables Apply, except while the constructor loads the stored settings. Apply and OK
 * write each area back in turn. Requests to the vendor's server share one address builder and one
 * proxy choice: CheckForUpdates compares the server's version number with this build's, and
 * GetServerModuleInfo reads a module's XML description.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using System.Xml.Linq;
using ELLEDEX.Monitor;
using ELLEDEX.Monitor.Configuration;
using ELLEDEX.Monitor.Controls;
using ELLEDEX.Monitor.Types;

/// <summary>
/// The Manager's settings window: the controls, loading and saving the settings, the status line and
/// the requests to the vendor's server.
/// </summary>
public sealed partial class MonitorSettingsForm
{
	public MonitorSettingsForm()
	{
		this.InitializeComponent();

		MonitorSettingsForm.RenameOldShortcuts();

		// The flag brackets every load call so that change events raised while the controls are
		// filled do not enable Apply.
		this.loadingSettings = true;
		this.loadingLabel.Visible = true;
		this.LoadERASettings();
		this.LoadAutotaskSettings();
		this.LoadStorageCraftSettings();
		this.LoadWSUSSettings();
		this.loadingLabel.Visible = false;
		this.loadingSettings = false;
	}

	/// <summary>
	/// Marks the settings changed, which enables Apply; edits made while loading do not count.
	/// </summary>
	private void MarkChanged()
	{
		// Apply starts disabled and only this method enables it; OnApply disables it again after
		// saving.
		if (!this.loadingSettings)
			this.applyButton.Enabled = true;
	}

	private void ShowStatus(string text)
	{
		this.statusLabel.Text = text;
		// Refresh repaints the label at once, so the text shows even while the UI thread is then
		// busy with a slow call; ClearStatus undoes both the text and the cursor.
		this.Cursor = Cursors.WaitCursor;
		this.statusLabel.Refresh();
	}

	private void ClearStatus()
	{
		this.statusLabel.Text = string.Empty;
		this.Cursor = Cursors.Default;
	}

	private WebProxy GetProxySettings()
	{
		return RuntimeSettings.ProxySettings;
	}

	/// <summary>
	/// The vendor's server: the custom server when one is set (https unless it is given as http://),
	/// else the product's provisioning service.
	/// </summary>
	private string VendorServerAddress()
	{
		string server = this.GetCustomServerAddress();
		if (string.IsNullOrEmpty(server))
			return "https://" + GlobalBuildConfig.ServiceProvisioning + "/";

		bool plain = RuntimeSettings.CustomServerAddress.Trim().StartsWith("http://", StringComparison.OrdinalIgnoreCase);
		return (plain ? "http://" : "https://") + server.TrimEnd('/') + "/";
	}

	private WebClient CreateWebClient()
	{
		// Checked uses the system's proxy, otherwise the runtime settings' proxy; the box is read
		// at each request, so a change counts before Apply.
		return new WebClient { Proxy = this.useSystemProxyCheckBox.Checked ? WebRequest.GetSystemWebProxy() : this.GetProxySettings() };
	}

	/// <summary>
	/// Module information by the module's number; null when the server does not offer the module.
	/// </summary>
	private ServerModuleInfo GetServerModuleInfo(int id)
	{
		try
		{
			using (WebClient client = this.CreateWebClient())
			{
				// For id 7 this fetches ".../modules/7"; the reply must be XML whose root has Id,
				// Version and DownloadUrl children.
				XElement info = XElement.Parse(client.DownloadString(this.VendorServerAddress() + "modules/" + id));
				// The string casts give null for a missing Version or DownloadUrl, but the int
				// cast throws when Id is missing.
				return new ServerModuleInfo { Id = (int)info.Element("Id"), Version = (string)info.Element("Version"), DownloadUrl = (string)info.Element("DownloadUrl") };
			}
		}
		catch (WebException ex) when ((ex.Response as HttpWebResponse)?.StatusCode == HttpStatusCode.NotFound)
		{
			// Only a 404 means the module is not offered; other web and parse errors reach the
			// caller.
			return null;
		}
	}

	/// <summary>
	/// Asks the server for the newest agent version and tells the user when it is newer than this one;
	/// with tellUser, also when it is not, and when the server cannot be asked.
	/// </summary>
	private bool CheckForUpdates(bool tellUser)
	{
		try
		{
			long newest;
			using (WebClient client = this.CreateWebClient())
			{
				// The reply must be a bare integer, surrounding whitespace allowed; anything else
				// throws and is caught below.
				newest = long.Parse(client.DownloadString(this.VendorServerAddress() + "agent/version").Trim());
			}

			if (newest > GlobalBuildConfig.ProductAgentUpdateVersion)
			{
				MessageBox.Show(this, "A newer version of " + GlobalBuildConfig.ProductName + " is available (" + newest + "; this is " + GlobalBuildConfig.ProductAgentUpdateVersion + ").", "Check for updates", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return true;
			}

			if (tellUser)
				MessageBox.Show(this, "You are running the latest version of " + GlobalBuildConfig.ProductName + " (" + GlobalBuildConfig.ProductAgentUpdateVersion + ").", "Check for updates", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}
		catch (Exception ex)
		{
			// With tellUser false, any failure, network or parse, passes silently and the method
			// returns false.
			if (tellUser)
				MessageBox.Show(this, "Unable to check for updates: " + ex.Message, "Check for updates", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}

		// True is returned only when a newer version was found and shown.
		return false;
	}

	/// <summary>
	/// Opens the agent's download page, for the update that Check for updates reports.
	/// </summary>
	private void DownloadNewestVersion()
	{
		try
		{
			// The shell opens the address with its default handler; if that fails the user is
			// shown the address to open by hand.
			Process.Start(GlobalBuildConfig.MSIDownloadBaseURL);
		}
		catch (Exception)
		{
			MessageBox.Show(this, "Download the newest version from " + GlobalBuildConfig.MSIDownloadBaseURL, "Download", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}
	}

	private void OnSettingChanged(object sender, EventArgs e)
	{
		this.MarkChanged();
	}

	private void OnApply(object sender, EventArgs e)
	{
		// Areas are saved in order, and Apply is disabled only after all four return, so a save
		// that throws leaves it enabled.
		this.SaveERASettings();
		this.SaveAutotaskSettings();
		this.SaveStorageCraftSettings();
		this.SaveWSUSSettings();
		this.applyButton.Enabled = false;
	}

	private void OnOK(object sender, EventArgs e)
	{
		// OK saves just as Apply does before closing, even when nothing changed.
		this.OnApply(sender, e);
		this.Close();
	}

	private void OnCancel(object sender, EventArgs e)
	{
		this.Close();
	}

	#region Components

	/// <summary>
	/// True only inside the constructor's loading calls; MarkChanged ignores edits while it is set.
	/// </summary>
	private bool loadingSettings;
	private Label loadingLabel;
	private TabControl tabControl;
	private CheckBox useSystemProxyCheckBox;

	private TabPage eraTabPage;
	private CheckBox monitorERACheckBox;
	private TextBox eraServerNameTextBox;
	private CheckBox eraWindowsAuthenticationCheckBox;
	private TextBox eraDomainTextBox;
	private TextBox eraUsernameTextBox;
	private SecureTextBox eraPasswordTextBox;
	private NumericUpDown eraPortNumericUpDown;
	private CheckBox eraClientThreatCheckBox;
	private PriorityComboBox eraClientThreatPriorityComboBox;
	private Label eraSettingsLabel;

	private CheckBox enableAutotaskCheckBox;
	private ComboBox autotaskAccountComboBox;
	private ComboBox autotaskQueueComboBox;
	private TextBox autotaskUsernameTextBox;
	private SecureTextBox autotaskPasswordTextBox;
	private CheckBox autotaskCriticalTicketsCheckBox;
	private CheckBox autotaskElevatedTicketsCheckBox;
	private CheckBox autotaskNormalTicketsCheckBox;
	private CheckBox autotaskLowTicketsCheckBox;
	private Button autotaskTestConnectionButton;

	private CheckBox remoteDesktopCheckBox;
	private CheckBox remoteControlCheckBox;
	private CheckBox askPermissionCheckBox;
	private Panel remoteDesktopPanel;
	private CheckBox allowOnTimeoutCheckBox;
	private CheckBox showStartNotificationCheckBox;

	private TabPage storageCraftTabPage;
	private CheckBox monitorStorageCraftCheckBox;
	private CheckBox storageCraftFailedBackupsCheckBox;
	private CheckBox storageCraftSuccessfulBackupsCheckBox;
	private CheckBox storageCraftLicenseExpirationCheckBox;
	private PriorityComboBox storageCraftFailedBackupsPriorityComboBox;
	private PriorityComboBox storageCraftSuccessfulBackupsPriorityComboBox;
	private PriorityComboBox storageCraftLicenseExpirationPriorityComboBox;
	private NumericUpDown storageCraftLicenseExpirationThresholdNumericUpDown;

	private CheckBox monitorWSUSCheckBox;
	private CheckBox wsusIncludeDownstreamComputersCheckBox;
	private CheckBox wsusSynchronizationCheckBox;
	private PriorityComboBox wsusSynchronizationPriorityComboBox;
	private Label wsusSettingsLabel;

	private CheckBox notification1CheckBox, notification2CheckBox, notification3CheckBox, notification4CheckBox, notification5CheckBox, notification6CheckBox, notification7CheckBox, notification8CheckBox, notification9CheckBox;
	private PriorityComboBox notification1PriorityComboBox, notification2PriorityComboBox, notification3PriorityComboBox, notification4PriorityComboBox, notification5PriorityComboBox, notification6PriorityComboBox, notification7PriorityComboBox, notification8PriorityComboBox, notification9PriorityComboBox;

	private Label statusLabel;
	private Button okButton;
	private Button cancelButton;
	private Button applyButton;

	/// <summary>
	/// Dependent controls start disabled or hidden here, and the loading label starts visible until
	/// the constructor hides it.
	/// </summary>
	private void InitializeComponent()
	{
		this.tabControl = new TabControl { Location = new Point(8, 8), Size = new Size(504, 372) };
		var general = new TabPage("General");
		this.eraTabPage = new TabPage("ERA");
		this.storageCraftTabPage = new TabPage("StorageCraft");
		var wsus = new TabPage("WSUS");
		var autotask = new TabPage("Autotask");
		var notifications = new TabPage("Notifications");
		this.tabControl.TabPages.AddRange(new[] { general, this.eraTabPage, this.storageCraftTabPage, wsus, autotask, notifications });

		// General: what is monitored, remote access, proxy and updates.
		this.monitorERACheckBox = AddBox(general, "Monitor ESET Remote Administrator", 12, 12, this.OnMonitorERAChanged);
		this.eraSettingsLabel = AddCaption(general, "The ERA settings are on the ERA tab, shown once this is saved.", 32, 36, 400);
		this.monitorStorageCraftCheckBox = AddBox(general, "Monitor StorageCraft backups", 12, 58, this.OnMonitorStorageCraftChanged);
		this.monitorWSUSCheckBox = AddBox(general, "Monitor WSUS synchronization", 12, 82, this.OnMonitorWSUSChanged);
		this.wsusSettingsLabel = AddCaption(general, "The WSUS settings are on the WSUS tab.", 32, 106, 400);
		this.eraSettingsLabel.Visible = this.wsusSettingsLabel.Visible = false;
		this.remoteDesktopCheckBox = AddBox(general, "Enable Remote Desktop", 12, 132, this.OnRemoteDesktopChanged);
		this.remoteDesktopPanel = new Panel { Location = new Point(28, 154), Size = new Size(460, 70), Visible = false };
		general.Controls.Add(this.remoteDesktopPanel);
		this.askPermissionCheckBox = AddBox(this.remoteDesktopPanel, "Ask the user for permission before a remote session", 4, 0, null);
		this.askPermissionCheckBox.CheckStateChanged += this.OnAskPermissionChanged;
		this.allowOnTimeoutCheckBox = AddBox(this.remoteDesktopPanel, "Allow the session when the user does not answer", 24, 22, this.OnSettingChanged);
		this.showStartNotificationCheckBox = AddBox(this.remoteDesktopPanel, "Show a notification when a session starts", 24, 44, this.OnSettingChanged);
		this.allowOnTimeoutCheckBox.Enabled = this.showStartNotificationCheckBox.Enabled = false;
		this.remoteControlCheckBox = AddBox(general, "Enable Remote Control", 12, 228, this.OnSettingChanged);
		this.useSystemProxyCheckBox = AddBox(general, "Use the system proxy settings", 12, 258, this.OnSettingChanged);
		AddButton(general, "Check for updates", 12, 292, 140, this.OnCheckForUpdates);
		AddButton(general, "Download newest version", 160, 292, 160, this.OnDownloadNewestVersion);
		this.loadingLabel = AddCaption(general, "Loading settings...", 340, 296, 140);

		// ERA.
		AddCaption(this.eraTabPage, "Server:", 12, 15, 90);
		this.eraServerNameTextBox = AddInput(this.eraTabPage, 110, 12, 220);
		AddCaption(this.eraTabPage, "Port:", 340, 15, 40);
		this.eraPortNumericUpDown = AddNumber(this.eraTabPage, 384, 12, 65535);
		this.eraWindowsAuthenticationCheckBox = AddBox(this.eraTabPage, "Windows authentication", 12, 42, this.OnERAWindowsAuthenticationChanged);
		AddCaption(this.eraTabPage, "Domain:", 12, 71, 90);
		this.eraDomainTextBox = AddInput(this.eraTabPage, 110, 68, 220);
		this.eraDomainTextBox.Enabled = false;
		AddCaption(this.eraTabPage, "User name:", 12, 99, 90);
		this.eraUsernameTextBox = AddInput(this.eraTabPage, 110, 96, 220);
		AddCaption(this.eraTabPage, "Password:", 12, 127, 90);
		this.eraPasswordTextBox = AddSecure(this.eraTabPage, 110, 124, 220);
		AddButton(this.eraTabPage, "Test connection", 110, 154, 120, this.OnERATestConnection);
		this.eraClientThreatCheckBox = AddBox(this.eraTabPage, "Send a notification when a client reports a threat", 12, 192, this.OnERAClientThreatChanged);
		this.eraClientThreatCheckBox.Enabled = false;
		this.eraClientThreatPriorityComboBox = AddPriority(this.eraTabPage, 340, 190);

		// StorageCraft.
		this.storageCraftFailedBackupsCheckBox = AddBox(this.storageCraftTabPage, "Send a notification on failed backups", 12, 14, this.OnStorageCraftFailedBackupsChanged);
		this.storageCraftFailedBackupsPriorityComboBox = AddPriority(this.storageCraftTabPage, 340, 12);
		this.storageCraftSuccessfulBackupsCheckBox = AddBox(this.storageCraftTabPage, "Send a notification on successful backups", 12, 44, this.OnStorageCraftSuccessfulBackupsChanged);
		this.storageCraftSuccessfulBackupsPriorityComboBox = AddPriority(this.storageCraftTabPage, 340, 42);
		this.storageCraftLicenseExpirationCheckBox = AddBox(this.storageCraftTabPage, "Send a notification before the license expires", 12, 74, this.OnStorageCraftLicenseExpirationChanged);
		this.storageCraftLicenseExpirationPriorityComboBox = AddPriority(this.storageCraftTabPage, 340, 72);
		AddCaption(this.storageCraftTabPage, "Days before expiration:", 32, 105, 140);
		this.storageCraftLicenseExpirationThresholdNumericUpDown = AddNumber(this.storageCraftTabPage, 180, 102, 365);
		this.storageCraftLicenseExpirationThresholdNumericUpDown.Enabled = false;
		this.storageCraftFailedBackupsCheckBox.Enabled = this.storageCraftSuccessfulBackupsCheckBox.Enabled = this.storageCraftLicenseExpirationCheckBox.Enabled = false;

		// WSUS.
		this.wsusIncludeDownstreamComputersCheckBox = AddBox(wsus, "Include downstream computers", 12, 14, this.OnSettingChanged);
		this.wsusSynchronizationCheckBox = AddBox(wsus, "Send a notification on synchronization", 12, 44, this.OnWSUSSynchronizationChanged);
		this.wsusSynchronizationCheckBox.Enabled = false;
		this.wsusSynchronizationPriorityComboBox = AddPriority(wsus, 340, 42);

		// Autotask.
		this.enableAutotaskCheckBox = AddBox(autotask, "Enable Autotask", 12, 12, this.OnEnableAutotaskChanged);
		AddCaption(autotask, "User name:", 12, 43, 90);
		this.autotaskUsernameTextBox = AddInput(autotask, 110, 40, 260);
		AddCaption(autotask, "Password:", 12, 71, 90);
		this.autotaskPasswordTextBox = AddSecure(autotask, 110, 68, 260);
		AddCaption(autotask, "Account:", 12, 99, 90);
		this.autotaskAccountComboBox = AddList(autotask, 110, 96, this.OnAutotaskAccountDropDown);
		AddCaption(autotask, "Ticket queue:", 12, 127, 90);
		this.autotaskQueueComboBox = AddList(autotask, 110, 124, this.OnAutotaskQueueDropDown);
		this.autotaskCriticalTicketsCheckBox = AddBox(autotask, "Create tickets for Critical alerts", 12, 158, this.OnSettingChanged);
		this.autotaskElevatedTicketsCheckBox = AddBox(autotask, "Create tickets for Elevated alerts", 12, 182, this.OnSettingChanged);
		this.autotaskNormalTicketsCheckBox = AddBox(autotask, "Create tickets for Normal alerts", 12, 206, this.OnSettingChanged);
		this.autotaskLowTicketsCheckBox = AddBox(autotask, "Create tickets for Low alerts", 12, 230, this.OnSettingChanged);
		this.autotaskTestConnectionButton = AddButton(autotask, "Test connection", 110, 262, 120, this.OnAutotaskTestConnection);

		// Notifications: the nine pairs, each box enabling its priority.
		CheckBox[] boxes = new CheckBox[9];
		EventHandler[] handlers = { this.OnNotification1Changed, this.OnNotification2Changed, this.OnNotification3Changed, this.OnNotification4Changed, this.OnNotification5Changed, this.OnNotification6Changed, this.OnNotification7Changed, this.OnNotification8Changed, this.OnNotification9Changed };
		PriorityComboBox[] priorities = new PriorityComboBox[9];
		for (int i = 0; i < 9; i++)
		{
			boxes[i] = AddBox(notifications, "Notification " + (i + 1), 12, 14 + i * 30, handlers[i]);
			priorities[i] = AddPriority(notifications, 340, 12 + i * 30);
		}
		this.notification1CheckBox = boxes[0]; this.notification2CheckBox = boxes[1]; this.notification3CheckBox = boxes[2]; this.notification4CheckBox = boxes[3]; this.notification5CheckBox = boxes[4];
		this.notification6CheckBox = boxes[5]; this.notification7CheckBox = boxes[6]; this.notification8CheckBox = boxes[7]; this.notification9CheckBox = boxes[8];
		this.notification1PriorityComboBox = priorities[0]; this.notification2PriorityComboBox = priorities[1]; this.notification3PriorityComboBox = priorities[2]; this.notification4PriorityComboBox = priorities[3]; this.notification5PriorityComboBox = priorities[4];
		this.notification6PriorityComboBox = priorities[5]; this.notification7PriorityComboBox = priorities[6]; this.notification8PriorityComboBox = priorities[7]; this.notification9PriorityComboBox = priorities[8];

		// Status line and buttons.
		this.statusLabel = new Label { Location = new Point(10, 394), Size = new Size(250, 20) };
		this.okButton = new Button { Text = "OK", Location = new Point(276, 390), Size = new Size(75, 25) };
		this.cancelButton = new Button { Text = "Cancel", Location = new Point(356, 390), Size = new Size(75, 25), DialogResult = DialogResult.Cancel };
		this.applyButton = new Button { Text = "Apply", Location = new Point(436, 390), Size = new Size(75, 25), Enabled = false };
		this.okButton.Click += this.OnOK;
		this.cancelButton.Click += this.OnCancel;
		this.applyButton.Click += this.OnApply;

		this.Text = GlobalBuildConfig.ProductName + " Manager";
		this.ClientSize = new Size(520, 424);
		this.FormBorderStyle = FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.StartPosition = FormStartPosition.CenterScreen;
		this.AcceptButton = this.okButton;
		this.CancelButton = this.cancelButton;
		this.Controls.AddRange(new Control[] { this.tabControl, this.statusLabel, this.okButton, this.cancelButton, this.applyButton });
	}

	/// <summary>
	/// A null handler lets the caller attach another event instead, as the ask-permission box does
	/// with CheckStateChanged.
	/// </summary>
	private CheckBox AddBox(Control parent, string text, int x, int y, EventHandler changed)
	{
		var box = new CheckBox { Text = text, Location = new Point(x, y), AutoSize = true };
		if (changed != null)
			box.CheckedChanged += changed;
		parent.Controls.Add(box);
		return box;
	}

	private static Label AddCaption(Control parent, string text, int x, int y, int width)
	{
		var label = new Label { Text = text, Location = new Point(x, y), Size = new Size(width, 20) };
		parent.Controls.Add(label);
		return label;
	}

	private TextBox AddInput(Control parent, int x, int y, int width)
	{
		var input = new TextBox { Location = new Point(x, y), Width = width };
		// Typing is caught on KeyUp; text set by code raises no KeyUp, so loading does not mark
		// the settings changed this way.
		input.KeyUp += this.OnSettingKeyUp;
		parent.Controls.Add(input);
		return input;
	}

	private SecureTextBox AddSecure(Control parent, int x, int y, int width)
	{
		var input = new SecureTextBox { Location = new Point(x, y), Width = width };
		input.KeyUp += this.OnSettingKeyUp;
		parent.Controls.Add(input);
		return input;
	}

	private NumericUpDown AddNumber(Control parent, int x, int y, int maximum)
	{
		// Minimum stays at the control's default of 0, so the ERA port ranges 0 to 65535 and the
		// license threshold 0 to 365.
		var number = new NumericUpDown { Location = new Point(x, y), Width = 80, Maximum = maximum };
		number.KeyUp += this.OnSettingKeyUp;
		number.ValueChanged += this.OnSettingChanged;
		parent.Controls.Add(number);
		return number;
	}

	private ComboBox AddList(Control parent, int x, int y, EventHandler dropDown)
	{
		var list = new ComboBox { Location = new Point(x, y), Width = 260, DropDownStyle = ComboBoxStyle.DropDownList };
		// dropDown runs each time the list is about to open.
		list.DropDown += dropDown;
		list.SelectedIndexChanged += this.OnSettingChanged;
		parent.Controls.Add(list);
		return list;
	}

	private PriorityComboBox AddPriority(Control parent, int x, int y)
	{
		// Starts disabled with no selection, so GetPriority returns the default until a value is
		// set.
		var priority = new PriorityComboBox { Location = new Point(x, y), Width = 120, Enabled = false };
		priority.SelectedIndexChanged += this.OnSettingChanged;
		parent.Controls.Add(priority);
		return priority;
	}

	private static Button AddButton(Control parent, string text, int x, int y, int width, EventHandler click)
	{
		var button = new Button { Text = text, Location = new Point(x, y), Size = new Size(width, 25) };
		button.Click += click;
		parent.Controls.Add(button);
		return button;
	}

	#endregion
}
