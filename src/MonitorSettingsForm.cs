/*
 * Copies settings between the static RuntimeSettings store and one settings form: each group of
 * controls has a Load method that fills the controls and a Save method that writes them back, and
 * change handlers enable dependent controls and call MarkChanged. The monitoring toggles and the
 * remote desktop box call EnsureModuleInstalled, which builds a ModuleDownloader, offers to
 * download a missing module and reports whether it is installed afterwards. The loadingSettings
 * flag stops these checks while values are filled in from code. The Autotask account and queue
 * lists are fetched only when their drop-downs open. Until then each list holds the saved choice
 * as a single entry tagged "CURRENT". Connection tests and downloads bracket their work with
 * ShowStatus and ClearStatus and report results or shortened error text in message boxes.
 */
using ELLEDEX.Monitor.Autotask;
using ELLEDEX.Monitor.Autotask.Types;
using ELLEDEX.Monitor.Configuration;
using ELLEDEX.Monitor.Service.Configuration;
using ELLEDEX.Monitor.Service.Configuration.Management.ERA;
using ELLEDEX.Monitor.Types;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

public sealed partial class MonitorSettingsForm : Form
{
	/// <summary>
	/// Each OnNotificationNChanged handler below follows the same pattern: the priority combo box
	/// is usable only while its check box is ticked, and every toggle marks the form as changed.
	/// </summary>
	private void OnNotification5Changed(object sender, EventArgs e)
	{
		this.notification5PriorityComboBox.Enabled = this.notification5CheckBox.Checked;
		this.MarkChanged();
	}

	private void OnNotification4Changed(object sender, EventArgs e)
	{
		this.notification4PriorityComboBox.Enabled = this.notification4CheckBox.Checked;
		this.MarkChanged();
	}

	private void OnNotification6Changed(object sender, EventArgs e)
	{
		this.notification6PriorityComboBox.Enabled = this.notification6CheckBox.Checked;
		this.MarkChanged();
	}

	private void OnNotification7Changed(object sender, EventArgs e)
	{
		this.notification7PriorityComboBox.Enabled = this.notification7CheckBox.Checked;
		this.MarkChanged();
	}

	private void OnNotification2Changed(object sender, EventArgs e)
	{
		this.notification2PriorityComboBox.Enabled = this.notification2CheckBox.Checked;
		this.MarkChanged();
	}

	private void OnNotification3Changed(object sender, EventArgs e)
	{
		this.notification3PriorityComboBox.Enabled = this.notification3CheckBox.Checked;
		this.MarkChanged();
	}

	private void OnNotification8Changed(object sender, EventArgs e)
	{
		this.notification8PriorityComboBox.Enabled = this.notification8CheckBox.Checked;
		this.MarkChanged();
	}

	private void OnNotification9Changed(object sender, EventArgs e)
	{
		this.notification9PriorityComboBox.Enabled = this.notification9CheckBox.Checked;
		this.MarkChanged();
	}

	private void OnNotification1Changed(object sender, EventArgs e)
	{
		this.notification1PriorityComboBox.Enabled = this.notification1CheckBox.Checked;
		this.MarkChanged();
	}

	/// <summary>
	/// Each folder gets its own try block, so a failure while resolving one special folder does not
	/// stop the remaining folders from being processed.
	/// </summary>
	private static void RenameOldShortcuts()
	{
		try
		{
			MonitorSettingsForm.RenameOldShortcutsIn(Environment.GetFolderPath(Environment.SpecialFolder.CommonDesktopDirectory));
		}
		catch
		{
		}
		try
		{
			MonitorSettingsForm.RenameOldShortcutsIn(Environment.GetFolderPath(Environment.SpecialFolder.CommonStartMenu));
		}
		catch
		{
		}
		try
		{
			MonitorSettingsForm.RenameOldShortcutsIn(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
		}
		catch
		{
		}
		try
		{
			MonitorSettingsForm.RenameOldShortcutsIn(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
		}
		catch
		{
		}
		try
		{
			MonitorSettingsForm.RenameOldShortcutsIn(Environment.GetFolderPath(Environment.SpecialFolder.Programs));
		}
		catch
		{
		}
		try
		{
			MonitorSettingsForm.RenameOldShortcutsIn(Environment.GetFolderPath(Environment.SpecialFolder.StartMenu));
		}
		catch
		{
		}
	}

	/// <summary>
	/// Renames by copying to "Monitor Manager.lnk" in the same folder, overwriting any file of that
	/// name, and then deleting the source. When several shortcuts match in one folder, each copy
	/// overwrites the previous one, so the last one enumerated wins. Any exception ends the scan of
	/// this folder silently, and a copy that succeeded before a failed Delete leaves both files in
	/// place.
	/// </summary>
	private static void RenameOldShortcutsIn(string path)
	{
		try
		{
			DirectoryInfo directory = new DirectoryInfo(path);
			IEnumerable<FileInfo> files = directory.EnumerateFiles("*.lnk");
			foreach (FileInfo file in files)
			{
				// The first name must match exactly, while the second only has to begin with the
				// given text, so variants that carry a suffix are also caught.
				bool isOldShortcut = file.Name.Equals("Monitor 9 Manager.lnk") || file.Name.StartsWith("RMM Software - PCMonitor Manager");
				// DirectoryName is needed to build the target path, so a file without one is
				// skipped rather than renamed.
				if (isOldShortcut && !string.IsNullOrWhiteSpace(file.DirectoryName))
				{
					file.CopyTo(Path.Combine(file.DirectoryName, "Monitor Manager.lnk"), true);
					file.Delete();
				}
			}
		}
		catch
		{
		}
	}

	/// <summary>
	/// When monitoring is off, the ERA tab is removed. Nothing here adds it back when monitoring is
	/// on. The controls are still filled in either way, so the values survive a later Save.
	/// </summary>
	private void LoadERASettings()
	{
		bool monitorERA = RuntimeSettings.MonitorERA;
		if (!monitorERA)
		{
			if (this.tabControl.TabPages.Contains(this.eraTabPage))
			{
				this.tabControl.TabPages.Remove(this.eraTabPage);
			}
		}
		this.monitorERACheckBox.Checked = monitorERA;
		this.eraServerNameTextBox.Text = RuntimeSettings.ERAServerName;
		this.eraWindowsAuthenticationCheckBox.Checked = RuntimeSettings.ERAWindowsAuthentication;
		this.eraDomainTextBox.Text = RuntimeSettings.ERADomain;
		this.eraUsernameTextBox.Text = RuntimeSettings.ERAUsername;
		// The stored plain password is wrapped for the secure text box. SaveERASettings reverses
		// this with GetSecureText.
		this.eraPasswordTextBox.SecureText = SecureTextBox.SetSecureString(RuntimeSettings.ERAPassword);
		// Assigning Value throws if the stored port lies outside the control's Minimum..Maximum
		// range.
		this.eraPortNumericUpDown.Value = RuntimeSettings.ERAPort;
		this.eraClientThreatCheckBox.Checked = RuntimeSettings.SendNotificationOnERAClientThreat;
	}

	/// <summary>
	/// Mirrors LoadERASettings field by field and writes the current, possibly unsaved, control
	/// values straight into RuntimeSettings.
	/// </summary>
	private void SaveERASettings()
	{
		RuntimeSettings.MonitorERA = this.monitorERACheckBox.Checked;
		RuntimeSettings.ERAServerName = this.eraServerNameTextBox.Text;
		RuntimeSettings.ERAWindowsAuthentication = this.eraWindowsAuthenticationCheckBox.Checked;
		RuntimeSettings.ERADomain = this.eraDomainTextBox.Text;
		RuntimeSettings.ERAUsername = this.eraUsernameTextBox.Text;
		RuntimeSettings.ERAPassword = SecureTextBox.GetSecureText(this.eraPasswordTextBox.SecureText);
		// NumericUpDown.Value is a decimal, so the cast drops any fraction, for example 8080.0
		// becomes 8080.
		RuntimeSettings.ERAPort = (int)this.eraPortNumericUpDown.Value;
		RuntimeSettings.SendNotificationOnERAClientThreat = this.eraClientThreatCheckBox.Checked;
	}

	/// <summary>
	/// The domain box is only used when Windows authentication is ticked, which matches how
	/// OnERATestConnection builds the user name.
	/// </summary>
	private void OnERAWindowsAuthenticationChanged(object sender, EventArgs e)
	{
		this.eraDomainTextBox.Enabled = this.eraWindowsAuthenticationCheckBox.Checked;
		this.MarkChanged();
	}

	private void OnMonitorERAChanged(object sender, EventArgs e)
	{
		bool isChecked = this.monitorERACheckBox.Checked;
		if (isChecked)
		{
			// The module check is skipped while loadingSettings is set, so loading saved settings
			// does not prompt for downloads. A declined or failed download unticks the box and
			// returns before the dependent controls are enabled.
			if (!this.loadingSettings && !this.EnsureModuleInstalled(ServerModuleType.ERA, "modules", null))
			{
				this.monitorERACheckBox.Checked = false;
				return;
			}
		}
		// The label and the threat check box follow the toggle. Unticking also clears the threat
		// box, which makes OnERAClientThreatChanged disable its priority combo.
		this.eraSettingsLabel.Visible = isChecked;
		this.eraClientThreatCheckBox.Enabled = isChecked;
		if (!isChecked)
		{
			this.eraClientThreatCheckBox.Checked = false;
		}
		this.MarkChanged();
	}

	/// <summary>
	/// Tests the values typed into the form, not the saved RuntimeSettings. It does nothing unless
	/// the ERA module is installed or gets installed now.
	/// </summary>
	private void OnERATestConnection(object sender, EventArgs e)
	{
		if (this.EnsureModuleInstalled(ServerModuleType.ERA, "modules", null))
		{
			this.ShowStatus("Testing connection to ESET Remote Administrator server...");
			try
			{
				// With Windows authentication the user name is sent as domain and user joined by a
				// backslash, for example "CORP" and "admin" give "CORP\admin". Otherwise the user
				// box is sent as it is.
				ERAManager eraManager = new ERAManager(this.eraServerNameTextBox.Text, this.eraWindowsAuthenticationCheckBox.Checked ? (this.eraDomainTextBox.Text + "\\" + this.eraUsernameTextBox.Text) : this.eraUsernameTextBox.Text, SecureTextBox.GetSecureText(this.eraPasswordTextBox.SecureText), (int)this.eraPortNumericUpDown.Value, this.eraWindowsAuthenticationCheckBox.Checked);
				ERAOverview overview = eraManager.GetOverview();
				// An error result is turned into an exception so the general catch below clears
				// the status and shows it. A fixed message is used when the server gave no text.
				if (overview.IsError)
				{
					if (string.IsNullOrWhiteSpace(overview.ErrorMessage))
					{
						throw new Exception("Unable to establish a connection to the ESET Remote Administrator server. Please verify your settings.");
					}
					throw new Exception(overview.ErrorMessage);
				}
				else
				{
					this.ClearStatus();
					MessageBox.Show("ESET Remote Administrator connection test succeeded.", "ERA", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
			catch (ERAMissingAPIException)
			{
				this.ClearStatus();
				MessageBox.Show("ESET Remote Administrator support requires that the EclipseSDK API be installed on this machine. This can be found in your ERA Server installation directory.", "ESET Remote Administrator API Missing", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			catch (Exception ex)
			{
				this.ClearStatus();
				MessageBox.Show(ex.Message, "ERA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
	}

	private void OnERAClientThreatChanged(object sender, EventArgs e)
	{
		this.eraClientThreatPriorityComboBox.Enabled = this.eraClientThreatCheckBox.Checked;
		this.MarkChanged();
	}

	private void OnRemoteDesktopChanged(object sender, EventArgs e)
	{
		// Does nothing while loadingLabel is visible or loadingSettings is set, so setting the box
		// from code does not run the conflict prompt or the module download.
		if (!this.loadingLabel.Visible && !this.loadingSettings)
		{
			bool isChecked = this.remoteDesktopCheckBox.Checked;
			if (isChecked)
			{
				if (this.remoteControlCheckBox.Checked)
				{
					// Remote Control and Remote Desktop are mutually exclusive. Answering No
					// unticks Remote Desktop again, whose handler then runs
					// UpdateRemoteDesktopControls.
					if (MessageBox.Show("Remote Control and Remote Desktop both add remote functionality to the server and can't be used at the same time.\r\n\r\nRemote Control will be disabled to enable Remote Desktop. Do you wish to continue?", "Autotask", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
					{
						this.remoteDesktopCheckBox.Checked = false;
						return;
					}
					this.remoteControlCheckBox.Checked = false;
					this.MarkChanged();
				}
				// Exceptions from the module checks untick the box, which re-enters this handler
				// through its unchecked branch. The finally clears the status on every path.
				try
				{
					if (!this.EnsureModuleInstalled(ServerModuleType.RemoteDesktopAgent, "Remote Desktop", null))
					{
						this.remoteDesktopCheckBox.Checked = false;
						return;
					}
					// The second agent is only requested when RC v2 is supported. Its result is
					// ignored, so Remote Desktop stays ticked even if that install is declined.
					if (DataFactory.IsRCV2Supported())
					{
						this.EnsureModuleInstalled(ServerModuleType.RemoteControlAgent, "Remote Desktop", null);
					}
					this.MarkChanged();
				}
				catch (Exception ex)
				{
					this.remoteDesktopCheckBox.Checked = false;
					MessageBox.Show(ex.Message, "Remote Management", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				finally
				{
					this.ClearStatus();
				}
			}
			else
			{
				this.MarkChanged();
				this.ClearStatus();
			}
			// Reached after both branches and after a caught exception, but not after the early
			// returns. In those cases the unticking has already re-entered this handler and run
			// this call.
			this.UpdateRemoteDesktopControls();
		}
	}

	/// <summary>
	/// The panel follows the remote desktop box. The two dependent boxes are enabled only when
	/// asking permission is fully Checked, so an Indeterminate state counts as not asking.
	/// </summary>
	private void UpdateRemoteDesktopControls()
	{
		bool isChecked = this.remoteDesktopCheckBox.Checked;
		this.remoteDesktopPanel.Visible = isChecked;
		bool permissionAsked = this.askPermissionCheckBox.CheckState == CheckState.Checked;
		this.allowOnTimeoutCheckBox.Enabled = this.showStartNotificationCheckBox.Enabled = permissionAsked;
	}

	private void OnAskPermissionChanged(object sender, EventArgs e)
	{
		this.UpdateRemoteDesktopControls();
		this.MarkChanged();
	}

	/// <summary>
	/// Builds a new downloader on each call. It uses the proxy values currently on the form rather
	/// than the saved ones, caches module version lookups for 12 hours and the installed-module
	/// list for 5 seconds, and ignores the cached server module state.
	/// </summary>
	private ModuleDownloader CreateModuleDownloader()
	{
		return new ModuleDownloader(new ModuleDownloaderConfiguration
		{
			ProxySettings = this.GetProxySettings(),
			UseDefaultProxy = this.useSystemProxyCheckBox.Checked,
			OnDemandServerModuleVersionCache = TimeSpan.FromHours(12.0),
			GetServerModuleVersionOnDemand = true,
			GetServerModuleInfoFunc = this.GetServerModuleInfo,
			GetInstalledServerModules = (() => ModuleDownloadCallbacks.Instance.GetInstalledServerModules()),
			SetInstalledServerModules = delegate(ICollection<InstalledServerModule> modules)
			{
				ModuleDownloadCallbacks.Instance.SetInstalledServerModules(modules);
			},
			InstalledServerModulesCache = TimeSpan.FromSeconds(5.0),
			ServerModuleConfigurations = LegacyModuleChecks.GetServerModuleConfigurations(),
			IgnoreServerModuleStateCache = true
		});
	}

	/// <summary>
	/// Returns true when the module is already installed, when a missing RemoteControlAgent is not
	/// offered for download, or when the install dialog leaves it installed. Returns false when the
	/// user declines or when any exception occurs, which is shown in a plain message box.
	/// statusText is shown for the whole check, and the finally block clears it even on the early
	/// return.
	/// </summary>
	private bool EnsureModuleInstalled(ServerModuleType moduleType, string statusText, string additionalText)
	{
		this.ShowStatus(statusText);
		bool result;
		try
		{
			ModuleDownloader moduleDownloader = this.CreateModuleDownloader();
			// Starts with a generic prompt built from moduleType.Name. The checks below replace it
			// for known types, and each type matches at most one of them.
			string text = string.Format("The {0} module is required to setup this module.", moduleType.Name);
			if (moduleType.Equals(ServerModuleType.ERA))
			{
				text = "The ESET Remote Administrator module is required to configure ESET Remote Administrator monitoring on this server.";
			}
			if (moduleType.Equals(ServerModuleType.LoginProvider))
			{
				text = "The Login Provider module is required to set up a Multi-Factor Authentication provider on this server.";
			}
			if (moduleType.Equals(ServerModuleType.RemoteDesktopAgent) || moduleType.Equals(ServerModuleType.RemoteControlAgent))
			{
				text = "The Remote Management module is required to support remote access on this server.";
			}
			if (moduleType.Equals(ServerModuleType.StorageCraft))
			{
				text = "The StorageCraft module is required to configure StorageCraft monitoring on this server.";
			}
			if (moduleType.Equals(ServerModuleType.WSUS))
			{
				text = "The WSUS module is required to configure WSUS synchronization monitoring on this server.";
			}
			if (moduleDownloader.IsModuleInstalled(moduleType, true, false))
			{
				result = true;
			}
			else
			{
				if (moduleType == ServerModuleType.RemoteControlAgent)
				{
					// A missing RemoteControlAgent that the downloader does not offer is treated
					// as not required, so the caller carries on without asking the user.
					if (!moduleDownloader.IsModuleAvailable(ServerModuleType.RemoteControlAgent, null))
					{
						return true;
					}
				}
				string question = text + " Do you want to download it now?";
				if (!string.IsNullOrWhiteSpace(additionalText))
				{
					// Extra text goes on its own line after the question, for example "...
					// download it now?" followed by a line break and the additional sentence.
					question = question + Environment.NewLine + additionalText;
				}
				if (MessageBox.Show(question, "Module Required", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				{
					result = false;
				}
				else
				{
					// The dialog's result is not used. Installation is judged by checking again
					// afterwards. A form shown with ShowDialog is hidden, not disposed, when it
					// closes, so it is disposed here.
					ModuleInstallDialog dialog = new ModuleInstallDialog(moduleType, moduleDownloader, true);
					dialog.ShowDialog();
					dialog.Dispose();
					result = moduleDownloader.IsModuleInstalled(moduleType, true, false);
				}
			}
		}
		catch (Exception ex)
		{
			MessageBox.Show(ex.Message);
			result = false;
		}
		finally
		{
			this.ClearStatus();
		}
		return result;
	}

	/// <summary>
	/// Any key released in a bound control marks the form as changed, including keys that do not
	/// edit anything.
	/// </summary>
	private void OnSettingKeyUp(object sender, KeyEventArgs e)
	{
		this.MarkChanged();
	}

	/// <summary>
	/// A saved account or queue is shown as a single entry tagged "CURRENT", so the saved choice
	/// appears without contacting the server. When the name is missing, the id is used as the
	/// display text. The drop-down handlers replace this entry with the full list.
	/// </summary>
	private void LoadAutotaskSettings()
	{
		this.enableAutotaskCheckBox.Checked = RuntimeSettings.EnableAutotask;
		string autotaskAccountId = RuntimeSettings.AutotaskAccountId;
		string autotaskAccountName = RuntimeSettings.AutotaskAccountName;
		if (!string.IsNullOrWhiteSpace(autotaskAccountId))
		{
			this.autotaskAccountComboBox.Items.Clear();
			this.autotaskAccountComboBox.Items.Add(new Account(autotaskAccountId, autotaskAccountName ?? autotaskAccountId, "CURRENT"));
			this.autotaskAccountComboBox.SelectedIndex = 0;
		}
		else
		{
			this.autotaskAccountComboBox.Items.Clear();
		}
		string autotaskQueueId = RuntimeSettings.AutotaskQueueId;
		string autotaskQueueName = RuntimeSettings.AutotaskQueueName;
		if (!string.IsNullOrWhiteSpace(autotaskQueueId))
		{
			this.autotaskQueueComboBox.Items.Clear();
			this.autotaskQueueComboBox.Items.Add(new Queue(autotaskQueueId, autotaskQueueName ?? autotaskQueueId, "CURRENT"));
			this.autotaskQueueComboBox.SelectedIndex = 0;
		}
		else
		{
			this.autotaskQueueComboBox.Items.Clear();
		}
		this.autotaskUsernameTextBox.Text = RuntimeSettings.AutotaskUsername;
		this.autotaskPasswordTextBox.SecureText = SecureTextBox.SetSecureString(RuntimeSettings.AutotaskPassword);
		this.autotaskCriticalTicketsCheckBox.Checked = RuntimeSettings.AutotaskCreateCriticalTickets;
		this.autotaskElevatedTicketsCheckBox.Checked = RuntimeSettings.AutotaskCreateElevatedTickets;
		this.autotaskNormalTicketsCheckBox.Checked = RuntimeSettings.AutotaskCreateNormalTickets;
		this.autotaskLowTicketsCheckBox.Checked = RuntimeSettings.AutotaskCreateLowTickets;
		// Called directly to bring the enabled state of the Autotask controls in line with the
		// loaded check box. This also calls MarkChanged.
		this.OnEnableAutotaskChanged(null, null);
	}

	private void SaveAutotaskSettings()
	{
		RuntimeSettings.EnableAutotask = this.enableAutotaskCheckBox.Checked;
		try
		{
			// Account is used as a nullable value type elsewhere, so an empty selection makes this
			// unboxing throw. The catch then stores empty strings for both id and name.
			Account account = (Account)this.autotaskAccountComboBox.SelectedItem;
			RuntimeSettings.AutotaskAccountId = account.Id;
			RuntimeSettings.AutotaskAccountName = account.Name;
		}
		catch
		{
			RuntimeSettings.AutotaskAccountId = string.Empty;
			RuntimeSettings.AutotaskAccountName = string.Empty;
		}
		try
		{
			Queue queue = (Queue)this.autotaskQueueComboBox.SelectedItem;
			RuntimeSettings.AutotaskQueueId = queue.Id;
			RuntimeSettings.AutotaskQueueName = queue.Name;
		}
		catch
		{
			RuntimeSettings.AutotaskQueueId = string.Empty;
			RuntimeSettings.AutotaskQueueName = string.Empty;
		}
		RuntimeSettings.AutotaskUsername = this.autotaskUsernameTextBox.Text;
		RuntimeSettings.AutotaskPassword = SecureTextBox.GetSecureText(this.autotaskPasswordTextBox.SecureText);
		RuntimeSettings.AutotaskCreateCriticalTickets = this.autotaskCriticalTicketsCheckBox.Checked;
		RuntimeSettings.AutotaskCreateElevatedTickets = this.autotaskElevatedTicketsCheckBox.Checked;
		RuntimeSettings.AutotaskCreateNormalTickets = this.autotaskNormalTicketsCheckBox.Checked;
		RuntimeSettings.AutotaskCreateLowTickets = this.autotaskLowTicketsCheckBox.Checked;
	}

	/// <summary>
	/// Validates in a fixed order (account, queue, username, password), and the first failure is
	/// thrown into the shared catch for display. The test then calls syncRun.Run through a delegate
	/// BeginInvoke and blocks the UI thread for up to 15 seconds waiting on it.
	/// </summary>
	private void OnAutotaskTestConnection(object sender, EventArgs e)
	{
		try
		{
			AutotaskSyncRun syncRun = new AutotaskSyncRun();
			Account account;
			try
			{
				account = (Account)this.autotaskAccountComboBox.SelectedItem;
			}
			catch
			{
				throw new Exception("Specify an Autotask account before performing this operation.");
			}
			Queue queue;
			try
			{
				queue = (Queue)this.autotaskQueueComboBox.SelectedItem;
			}
			catch
			{
				throw new Exception("Specify an Autotask ticket queue before performing this operation.");
			}
			if (string.IsNullOrWhiteSpace(this.autotaskUsernameTextBox.Text))
			{
				throw new Exception("Specify an Autotask username before performing this operation.");
			}
			string secureText = SecureTextBox.GetSecureText(this.autotaskPasswordTextBox.SecureText);
			if (string.IsNullOrWhiteSpace(secureText))
			{
				throw new Exception("Specify an Autotask password before performing this operation.");
			}
			this.ShowStatus("Testing connection to Autotask...");
			AutotaskManager autotaskManager = new AutotaskManager(RuntimeSettings.ProxySettings, this.useSystemProxyCheckBox.Checked);
			autotaskManager.AccountId = account.Id;
			autotaskManager.QueueId = queue.Id;
			autotaskManager.Username = this.autotaskUsernameTextBox.Text;
			autotaskManager.Password = secureText;
			syncRun.Manager = autotaskManager;
			// Error is cleared before the run so that only an error set by this run is rethrown.
			syncRun.Error = null;
			Action action = new Action(syncRun.Run);
			IAsyncResult asyncResult = action.BeginInvoke(null, null);
			// On timeout only the wait ends. Nothing here stops the background run, and the UI
			// reports a timeout.
			if (!asyncResult.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(15.0)))
			{
				throw new Exception("The request to test the Autotask connection has timed out. Unable to verify your Autotask information.");
			}
			if (syncRun.Error != null)
			{
				throw syncRun.Error;
			}
			MessageBox.Show("Autotask connection success.", "Autotask", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}
		catch (Exception ex)
		{
			// This handler and the finally block both call ClearStatus, so on failure it runs twice.
			this.ClearStatus();
			string text = ex.Message;
			try
			{
				// Truncation happens before the marker search, so a marker that begins after
				// character 500 is not found. Example: "Fault [Message] => Bad login> more"
				// becomes " Bad login".
				if (text.Length > 500)
				{
					text = text.Remove(500);
				}
				if (text.Contains("[Message] =>"))
				{
					// Cuts off everything up to the end of the marker, so the text keeps what follows
					// it up to the next '>'. Any exception here, such as no '>' being left, is
					// swallowed and the text gathered so far is shown.
					text = text.Remove(0, text.IndexOf("[Message] =>") + 12);
					text = text.Remove(text.IndexOf(">"));
				}
			}
			catch
			{
			}
			MessageBox.Show(text, "Autotask", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
		finally
		{
			this.ClearStatus();
		}
	}

	/// <summary>
	/// All nine Autotask input controls follow this one check box, including the test button.
	/// </summary>
	private void OnEnableAutotaskChanged(object sender, EventArgs e)
	{
		bool isChecked = this.enableAutotaskCheckBox.Checked;
		this.autotaskAccountComboBox.Enabled = isChecked;
		this.autotaskQueueComboBox.Enabled = isChecked;
		this.autotaskUsernameTextBox.Enabled = isChecked;
		this.autotaskPasswordTextBox.Enabled = isChecked;
		this.autotaskTestConnectionButton.Enabled = isChecked;
		this.autotaskCriticalTicketsCheckBox.Enabled = isChecked;
		this.autotaskElevatedTicketsCheckBox.Enabled = isChecked;
		this.autotaskNormalTicketsCheckBox.Enabled = isChecked;
		this.autotaskLowTicketsCheckBox.Enabled = isChecked;
		this.MarkChanged();
	}

	/// <summary>
	/// Requires credentials, then fetches accounts only when the list is empty or holds just the
	/// "CURRENT" placeholder. Once a real list is loaded, opening the drop-down again does not
	/// fetch it again. Errors are shortened in the same way as in the connection test.
	/// </summary>
	private void OnAutotaskAccountDropDown(object sender, EventArgs e)
	{
		try
		{
			if (string.IsNullOrWhiteSpace(this.autotaskUsernameTextBox.Text))
			{
				throw new Exception("Specify an Autotask username before performing this operation.");
			}
			string secureText = SecureTextBox.GetSecureText(this.autotaskPasswordTextBox.SecureText);
			if (string.IsNullOrWhiteSpace(secureText))
			{
				throw new Exception("Specify an Autotask password before performing this operation.");
			}
			int count = this.autotaskAccountComboBox.Items.Count;
			if (count == 0)
			{
				this.LoadAutotaskAccounts();
			}
			else
			{
				if (count == 1)
				{
					try
					{
						// An entry that cannot be read as an Account also triggers a reload
						// through the catch.
						Account account = (Account)this.autotaskAccountComboBox.Items[0];
						if (account.Tag != null && account.Tag.ToString() == "CURRENT")
						{
							this.LoadAutotaskAccounts();
						}
					}
					catch
					{
						this.LoadAutotaskAccounts();
					}
				}
			}
		}
		catch (Exception ex)
		{
			this.ClearStatus();
			string text = ex.Message;
			try
			{
				if (text.Length > 500)
				{
					text = text.Remove(500);
				}
				if (text.Contains("[Message] =>"))
				{
					text = text.Remove(0, text.IndexOf("[Message] =>") + 12);
					text = text.Remove(text.IndexOf(">"));
				}
			}
			catch
			{
			}
			MessageBox.Show(text, "Autotask", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
	}

	/// <summary>
	/// Remembers the current selection, fetches accounts using only the username and password, then
	/// refills the list and selects the entry whose Id matches. If no Id matches, SelectedIndex -1
	/// leaves nothing selected. A null or empty result leaves the list empty. If GetAccounts
	/// throws, the old items stay, and the exception passes to the caller after the status is
	/// cleared.
	/// </summary>
	private void LoadAutotaskAccounts()
	{
		this.ShowStatus("Retrieving Autotask accounts...");
		try
		{
			Account? selected = null;
			try
			{
				// Unboxing a null SelectedItem to Account throws, and the exception is swallowed
				// so that selected stays null.
				selected = (Account)this.autotaskAccountComboBox.SelectedItem;
			}
			catch
			{
			}
			AutotaskManager autotaskManager = new AutotaskManager(RuntimeSettings.ProxySettings, this.useSystemProxyCheckBox.Checked);
			autotaskManager.Username = this.autotaskUsernameTextBox.Text;
			autotaskManager.Password = SecureTextBox.GetSecureText(this.autotaskPasswordTextBox.SecureText);
			ICollection<Account> accounts = autotaskManager.GetAccounts();
			this.autotaskAccountComboBox.Items.Clear();
			int index = 0;
			int selectedIndex = -1;
			if (accounts != null && accounts.Count > 0)
			{
				foreach (Account item in accounts)
				{
					this.autotaskAccountComboBox.Items.Add(item);
					if (selected != null && item.Id == selected.Value.Id)
					{
						selectedIndex = index;
					}
					index++;
				}
				this.autotaskAccountComboBox.SelectedIndex = selectedIndex;
			}
		}
		finally
		{
			this.ClearStatus();
		}
	}

	private void OnAutotaskQueueDropDown(object sender, EventArgs e)
	{
		try
		{
			if (string.IsNullOrWhiteSpace(this.autotaskUsernameTextBox.Text))
			{
				throw new Exception("Specify an Autotask username before performing this operation.");
			}
			string secureText = SecureTextBox.GetSecureText(this.autotaskPasswordTextBox.SecureText);
			if (string.IsNullOrWhiteSpace(secureText))
			{
				throw new Exception("Specify an Autotask password before performing this operation.");
			}
			int count = this.autotaskQueueComboBox.Items.Count;
			if (count == 0)
			{
				this.LoadAutotaskQueues();
			}
			else
			{
				if (count == 1)
				{
					try
					{
						// A null Tag throws here, and the catch then reloads, so a missing tag is
						// treated the same way as the placeholder.
						if (((Queue)this.autotaskQueueComboBox.Items[0]).Tag.ToString() == "CURRENT")
						{
							this.LoadAutotaskQueues();
						}
					}
					catch
					{
						this.LoadAutotaskQueues();
					}
				}
			}
		}
		catch (Exception ex)
		{
			this.ClearStatus();
			string text = ex.Message;
			try
			{
				if (text.Length > 500)
				{
					text = text.Remove(500);
				}
				if (text.Contains("[Message] =>"))
				{
					text = text.Remove(0, text.IndexOf("[Message] =>") + 12);
					text = text.Remove(text.IndexOf(">"));
				}
			}
			catch
			{
			}
			MessageBox.Show(text, "Autotask", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
	}

	/// <summary>
	/// Works the same way as LoadAutotaskAccounts but for ticket queues: keeps the selection by Id,
	/// leaves the list empty on a null or empty result, and lets fetch errors reach the caller.
	/// </summary>
	private void LoadAutotaskQueues()
	{
		this.ShowStatus("Retrieving Autotask queues...");
		try
		{
			Queue? selected = null;
			try
			{
				selected = (Queue)this.autotaskQueueComboBox.SelectedItem;
			}
			catch
			{
			}
			AutotaskManager autotaskManager = new AutotaskManager(RuntimeSettings.ProxySettings, this.useSystemProxyCheckBox.Checked);
			autotaskManager.Username = this.autotaskUsernameTextBox.Text;
			autotaskManager.Password = SecureTextBox.GetSecureText(this.autotaskPasswordTextBox.SecureText);
			ICollection<Queue> queues = autotaskManager.GetQueues();
			this.autotaskQueueComboBox.Items.Clear();
			int index = 0;
			int selectedIndex = -1;
			if (queues != null && queues.Count > 0)
			{
				foreach (Queue item in queues)
				{
					this.autotaskQueueComboBox.Items.Add(item);
					if (selected != null && item.Id == selected.Value.Id)
					{
						selectedIndex = index;
					}
					index++;
				}
				this.autotaskQueueComboBox.SelectedIndex = selectedIndex;
			}
		}
		finally
		{
			this.ClearStatus();
		}
	}

	/// <summary>
	/// Same pattern as LoadERASettings: the tab is removed when monitoring is off, and all the
	/// controls are filled in regardless.
	/// </summary>
	private void LoadStorageCraftSettings()
	{
		bool monitorStorageCraft = RuntimeSettings.MonitorStorageCraft;
		if (!monitorStorageCraft)
		{
			if (this.tabControl.TabPages.Contains(this.storageCraftTabPage))
			{
				this.tabControl.TabPages.Remove(this.storageCraftTabPage);
			}
		}
		this.monitorStorageCraftCheckBox.Checked = monitorStorageCraft;
		this.storageCraftFailedBackupsCheckBox.Checked = RuntimeSettings.SendNotificationOnStorageCraftFailedBackups;
		this.storageCraftSuccessfulBackupsCheckBox.Checked = RuntimeSettings.SendNotificationOnStorageCraftSuccessfulBackups;
		this.storageCraftLicenseExpirationCheckBox.Checked = RuntimeSettings.SendNotificationOnStorageCraftLicenseExpiration;
		this.storageCraftFailedBackupsPriorityComboBox.SetPriority(RuntimeSettings.PrioritySendNotificationOnStorageCraftFailedBackups);
		this.storageCraftSuccessfulBackupsPriorityComboBox.SetPriority(RuntimeSettings.PrioritySendNotificationOnStorageCraftSuccessfulBackups);
		this.storageCraftLicenseExpirationPriorityComboBox.SetPriority(RuntimeSettings.PrioritySendNotificationOnStorageCraftLicenseExpiration);
		// Throws if the stored threshold is outside the control's Minimum..Maximum range.
		this.storageCraftLicenseExpirationThresholdNumericUpDown.Value = RuntimeSettings.StorageCraftLicenseExpirationThreshold;
	}

	private void SaveStorageCraftSettings()
	{
		RuntimeSettings.MonitorStorageCraft = this.monitorStorageCraftCheckBox.Checked;
		RuntimeSettings.SendNotificationOnStorageCraftFailedBackups = this.storageCraftFailedBackupsCheckBox.Checked;
		RuntimeSettings.SendNotificationOnStorageCraftSuccessfulBackups = this.storageCraftSuccessfulBackupsCheckBox.Checked;
		RuntimeSettings.SendNotificationOnStorageCraftLicenseExpiration = this.storageCraftLicenseExpirationCheckBox.Checked;
		RuntimeSettings.PrioritySendNotificationOnStorageCraftFailedBackups = this.storageCraftFailedBackupsPriorityComboBox.GetPriority();
		RuntimeSettings.PrioritySendNotificationOnStorageCraftSuccessfulBackups = this.storageCraftSuccessfulBackupsPriorityComboBox.GetPriority();
		RuntimeSettings.PrioritySendNotificationOnStorageCraftLicenseExpiration = this.storageCraftLicenseExpirationPriorityComboBox.GetPriority();
		RuntimeSettings.StorageCraftLicenseExpirationThreshold = (int)this.storageCraftLicenseExpirationThresholdNumericUpDown.Value;
	}

	/// <summary>
	/// Unticking clears the three notification boxes, whose handlers then disable their priority
	/// controls and the threshold.
	/// </summary>
	private void OnMonitorStorageCraftChanged(object sender, EventArgs e)
	{
		bool isChecked = this.monitorStorageCraftCheckBox.Checked;
		if (isChecked)
		{
			// The same rule as the other monitoring toggles: skipped while loadingSettings is set,
			// and the box is unticked if the module is not installed.
			if (!this.loadingSettings && !this.EnsureModuleInstalled(ServerModuleType.StorageCraft, "modules", null))
			{
				this.monitorStorageCraftCheckBox.Checked = false;
				return;
			}
		}
		else
		{
			this.storageCraftFailedBackupsCheckBox.Checked = false;
			this.storageCraftSuccessfulBackupsCheckBox.Checked = false;
			this.storageCraftLicenseExpirationCheckBox.Checked = false;
		}
		this.storageCraftFailedBackupsCheckBox.Enabled = isChecked;
		this.storageCraftSuccessfulBackupsCheckBox.Enabled = isChecked;
		this.storageCraftLicenseExpirationCheckBox.Enabled = isChecked;
		this.MarkChanged();
	}

	private void OnStorageCraftFailedBackupsChanged(object sender, EventArgs e)
	{
		this.storageCraftFailedBackupsPriorityComboBox.Enabled = this.storageCraftFailedBackupsCheckBox.Checked;
		this.MarkChanged();
	}

	private void OnStorageCraftSuccessfulBackupsChanged(object sender, EventArgs e)
	{
		this.storageCraftSuccessfulBackupsPriorityComboBox.Enabled = this.storageCraftSuccessfulBackupsCheckBox.Checked;
		this.MarkChanged();
	}

	private void OnStorageCraftLicenseExpirationChanged(object sender, EventArgs e)
	{
		bool isChecked = this.storageCraftLicenseExpirationCheckBox.Checked;
		this.storageCraftLicenseExpirationPriorityComboBox.Enabled = isChecked;
		this.storageCraftLicenseExpirationThresholdNumericUpDown.Enabled = isChecked;
		this.MarkChanged();
	}

	private string GetCustomServerAddress()
	{
		string customServerAddress = RuntimeSettings.CustomServerAddress;
		string result;
		if (string.IsNullOrWhiteSpace(customServerAddress))
		{
			result = string.Empty;
		}
		else
		{
			customServerAddress = customServerAddress.ToLowerInvariant();
			if (customServerAddress.StartsWith("http://", StringComparison.InvariantCultureIgnoreCase))
			{
				customServerAddress = customServerAddress.Replace("http://", string.Empty);
			}
			if (customServerAddress.StartsWith("https://", StringComparison.InvariantCultureIgnoreCase))
			{
				customServerAddress = customServerAddress.Replace("https://", string.Empty);
			}
			if (customServerAddress.Contains("server.example"))
			{
				customServerAddress = customServerAddress.Replace("server.example", string.Empty);
			}
			result = customServerAddress.Trim();
		}
		return result;
	}

	/// <summary>
	/// Unlike the ERA and StorageCraft loaders, this one never removes a tab.
	/// </summary>
	private void LoadWSUSSettings()
	{
		bool monitorWSUS = RuntimeSettings.MonitorWSUS;
		this.monitorWSUSCheckBox.Checked = monitorWSUS;
		this.wsusIncludeDownstreamComputersCheckBox.Checked = RuntimeSettings.WSUSIncludeDownstreamComputers;
		this.wsusSynchronizationCheckBox.Checked = RuntimeSettings.SendNotificationOnWSUSSynchronization;
		this.wsusSynchronizationPriorityComboBox.SetPriority(RuntimeSettings.PrioritySendNotificationOnWSUSSynchronization);
	}

	private void SaveWSUSSettings()
	{
		RuntimeSettings.MonitorWSUS = this.monitorWSUSCheckBox.Checked;
		RuntimeSettings.WSUSIncludeDownstreamComputers = this.wsusIncludeDownstreamComputersCheckBox.Checked;
		RuntimeSettings.SendNotificationOnWSUSSynchronization = this.wsusSynchronizationCheckBox.Checked;
		RuntimeSettings.PrioritySendNotificationOnWSUSSynchronization = this.wsusSynchronizationPriorityComboBox.GetPriority();
	}

	private void OnMonitorWSUSChanged(object sender, EventArgs e)
	{
		bool isChecked = this.monitorWSUSCheckBox.Checked;
		if (isChecked)
		{
			// Here a failed module check also hides wsusSettingsLabel, because the early return
			// skips the visibility update below.
			if (!this.loadingSettings && !this.EnsureModuleInstalled(ServerModuleType.WSUS, "modules", null))
			{
				this.monitorWSUSCheckBox.Checked = false;
				this.wsusSettingsLabel.Visible = false;
				return;
			}
		}
		else
		{
			// Clearing the synchronization box lets OnWSUSSynchronizationChanged disable its
			// priority combo.
			this.wsusSynchronizationCheckBox.Checked = false;
		}
		this.wsusSynchronizationCheckBox.Enabled = isChecked;
		this.wsusSettingsLabel.Visible = isChecked;
		this.MarkChanged();
	}

	private void OnWSUSSynchronizationChanged(object sender, EventArgs e)
	{
		this.wsusSynchronizationPriorityComboBox.Enabled = this.wsusSynchronizationCheckBox.Checked;
		this.MarkChanged();
	}

	/// <summary>
	/// CheckForUpdates runs on the UI thread between the status calls, so the form does not respond
	/// until it returns.
	/// </summary>
	private void OnCheckForUpdates(object sender, EventArgs e)
	{
		this.ShowStatus("Checking for updates...");
		this.CheckForUpdates(true);
		this.ClearStatus();
	}

	private void OnDownloadNewestVersion(object sender, EventArgs e)
	{
		this.DownloadNewestVersion();
	}
}
