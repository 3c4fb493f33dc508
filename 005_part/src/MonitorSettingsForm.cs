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
	private void cjk(object sender, EventArgs e)
	{
		this.bst.Enabled = this.bdl.Checked;
		this.cbi();
	}

	private void cjl(object sender, EventArgs e)
	{
		this.bss.Enabled = this.bdk.Checked;
		this.cbi();
	}

	private void cjm(object sender, EventArgs e)
	{
		this.btd.Enabled = this.bdq.Checked;
		this.cbi();
	}

	private void cjn(object sender, EventArgs e)
	{
		this.bte.Enabled = this.bdr.Checked;
		this.cbi();
	}

	private void cjo(object sender, EventArgs e)
	{
		this.bsi.Enabled = this.bdc.Checked;
		this.cbi();
	}

	private void cjp(object sender, EventArgs e)
	{
		this.bsj.Enabled = this.bdd.Checked;
		this.cbi();
	}

	private void cjq(object sender, EventArgs e)
	{
		this.btq.Enabled = this.bdw.Checked;
		this.cbi();
	}

	private void cjr(object sender, EventArgs e)
	{
		this.btr.Enabled = this.bdx.Checked;
		this.cbi();
	}

	private void cjs(object sender, EventArgs e)
	{
		this.bsd.Enabled = this.bdb.Checked;
		this.cbi();
	}

	/// <summary>
	/// Each location is tried on its own, so a missing or inaccessible special folder does not stop
	/// the rest from being processed.
	/// </summary>
	private static void cwz()
	{
		try
		{
			MonitorSettingsForm.cxf(Environment.GetFolderPath(Environment.SpecialFolder.CommonDesktopDirectory));
		}
		catch
		{
		}
		try
		{
			MonitorSettingsForm.cxf(Environment.GetFolderPath(Environment.SpecialFolder.CommonStartMenu));
		}
		catch
		{
		}
		try
		{
			MonitorSettingsForm.cxf(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
		}
		catch
		{
		}
		try
		{
			MonitorSettingsForm.cxf(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
		}
		catch
		{
		}
		try
		{
			MonitorSettingsForm.cxf(Environment.GetFolderPath(Environment.SpecialFolder.Programs));
		}
		catch
		{
		}
		try
		{
			MonitorSettingsForm.cxf(Environment.GetFolderPath(Environment.SpecialFolder.StartMenu));
		}
		catch
		{
		}
	}

	private static void cxf(string path)
	{
		try
		{
			DirectoryInfo directory = new DirectoryInfo(path);
			IEnumerable<FileInfo> files = directory.EnumerateFiles("*.lnk");
			foreach (FileInfo file in files)
			{
				// Shortcuts named "Monitor 9 Manager.lnk" or starting with the old product prefix
				// are replaced by "Monitor Manager.lnk". With overwrite on, later matches in the
				// same folder replace earlier ones.
				bool flag = file.Name.Equals("Monitor 9 Manager.lnk") || file.Name.StartsWith("RMM Software - PCMonitor Manager");
				if (flag && !string.IsNullOrWhiteSpace(file.DirectoryName))
				{
					// The file is copied and then the original deleted, rather than moved, so an
					// existing "Monitor Manager.lnk" is overwritten instead of making the move
					// fail.
					file.CopyTo(Path.Combine(file.DirectoryName, "Monitor Manager.lnk"), true);
					file.Delete();
				}
			}
		}
		catch
		{
		}
	}

	private void cft()
	{
		bool monitorERA = RuntimeSettings.MonitorERA;
		// The tab is removed when monitoring is off, so the user cannot reach its settings.
		if (!monitorERA)
		{
			bool flag = this.bvd.TabPages.Contains(this.bvr);
			if (flag)
			{
				this.bvd.TabPages.Remove(this.bvr);
			}
		}
		this.bcb.Checked = monitorERA;
		this.byq.Text = RuntimeSettings.ERAServerName;
		this.bbf.Checked = RuntimeSettings.ERAWindowsAuthentication;
		this.byp.Text = RuntimeSettings.ERADomain;
		this.bys.Text = RuntimeSettings.ERAUsername;
		this.byr.SecureText = SecureTextBox.SetSecureString(RuntimeSettings.ERAPassword);
		this.bqv.Value = RuntimeSettings.ERAPort;
		this.bde.Checked = RuntimeSettings.SendNotificationOnERAClientThreat;
	}

	private void cfu()
	{
		RuntimeSettings.MonitorERA = this.bcb.Checked;
		RuntimeSettings.ERAServerName = this.byq.Text;
		RuntimeSettings.ERAWindowsAuthentication = this.bbf.Checked;
		RuntimeSettings.ERADomain = this.byp.Text;
		RuntimeSettings.ERAUsername = this.bys.Text;
		RuntimeSettings.ERAPassword = SecureTextBox.GetSecureText(this.byr.SecureText);
		RuntimeSettings.ERAPort = (int)this.bqv.Value;
		RuntimeSettings.SendNotificationOnERAClientThreat = this.bde.Checked;
	}

	private void cjt(object sender, EventArgs e)
	{
		this.byp.Enabled = this.bbf.Checked;
		this.cbi();
	}

	private void cju(object sender, EventArgs e)
	{
		bool @checked = this.bcb.Checked;
		if (@checked)
		{
			// The module check is skipped while avt is set, so loading saved settings does not
			// prompt for downloads. A declined or failed download unticks the box and returns
			// before the dependent controls are enabled.
			bool flag = !this.avt && !this.cat(ServerModuleType.ERA, "modules", null);
			if (flag)
			{
				this.bcb.Checked = false;
				return;
			}
		}
		this.bix.Visible = @checked;
		this.bde.Enabled = @checked;
		if (!@checked)
		{
			this.bde.Checked = false;
		}
		this.cbi();
	}

	private void cjv(object sender, EventArgs e)
	{
		bool flag = !this.cat(ServerModuleType.ERA, "modules", null);
		if (!flag)
		{
			this.cav("Testing connection to ESET Remote Administrator server...");
			try
			{
				ERAManager eramanager = new ERAManager(this.byq.Text, this.bbf.Checked ? (this.byp.Text + "\\" + this.bys.Text) : this.bys.Text, SecureTextBox.GetSecureText(this.byr.SecureText), (int)this.bqv.Value, this.bbf.Checked);
				ERAOverview overview = eramanager.GetOverview();
				bool isError = overview.IsError;
				if (isError)
				{
					bool flag2 = string.IsNullOrWhiteSpace(overview.ErrorMessage);
					if (flag2)
					{
						// An error with no message of its own gets a generic text, so the dialog
						// is never blank.
						throw new Exception("Unable to establish a connection to the ESET Remote Administrator server. Please verify your settings.");
					}
					throw new Exception(overview.ErrorMessage);
				}
				else
				{
					this.ccy();
					MessageBox.Show("ESET Remote Administrator connection test succeeded.", "ERA", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
			catch (ERAMissingAPIException)
			{
				this.ccy();
				MessageBox.Show("ESET Remote Administrator support requires that the EclipseSDK API be installed on this machine. This can be found in your ERA Server installation directory.", "ESET Remote Administrator API Missing", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			catch (Exception ex)
			{
				this.ccy();
				MessageBox.Show(ex.Message, "ERA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
	}

	private void cjw(object sender, EventArgs e)
	{
		this.bsk.Enabled = this.bde.Checked;
		this.cbi();
	}

	private void cjx(object sender, EventArgs e)
	{
		// Does nothing while avg is visible or avt is set, so setting the box from code does not
		// run the conflict prompt or the module download.
		bool flag = this.avg.Visible || this.avt;
		if (!flag)
		{
			bool @checked = this.bax.Checked;
			if (@checked)
			{
				bool checked2 = this.bal.Checked;
				if (checked2)
				{
					// Remote Control and Remote Desktop are mutually exclusive. Answering No
					// unticks Remote Desktop again, whose handler then runs cfv.
					bool flag2 = MessageBox.Show("Remote Control and Remote Desktop both add remote functionality to the server and can't be used at the same time.\r\n\r\nRemote Control will be disabled to enable Remote Desktop. Do you wish to continue?", "Autotask", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
					if (!flag2)
					{
						this.bax.Checked = false;
						return;
					}
					this.bal.Checked = false;
					this.cbi();
				}
				try
				{
					bool flag3 = !this.cat(ServerModuleType.RemoteDesktopAgent, "Remote Desktop", null);
					if (flag3)
					{
						this.bax.Checked = false;
						return;
					}
					// The Remote Control agent is an extra download, offered only when RCV2 is
					// supported. Its result is ignored, so declining it still leaves Remote
					// Desktop enabled.
					bool flag4 = DataFactory.IsRCV2Supported();
					if (flag4)
					{
						this.cat(ServerModuleType.RemoteControlAgent, "Remote Desktop", null);
					}
					this.cbi();
				}
				catch (Exception ex)
				{
					this.bax.Checked = false;
					MessageBox.Show(ex.Message, "Remote Management", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				finally
				{
					this.ccy();
				}
			}
			else
			{
				this.cbi();
				this.ccy();
			}
			this.cfv();
		}
	}

	private void cfv()
	{
		bool @checked = this.bax.Checked;
		this.bji.Visible = @checked;
		// Only a fully Checked state enables these fields. Indeterminate counts as off.
		bool flag = this.bcy.CheckState == CheckState.Checked;
		this.btz.Enabled = (this.bua.Enabled = flag);
	}

	private void cjy(object sender, EventArgs e)
	{
		this.cfv();
		this.cbi();
	}

	/// <summary>
	/// The downloader is rebuilt on every call so it picks up the current proxy checkbox. Module
	/// versions are cached for 12 hours and the installed-module list for 5 seconds.
	/// </summary>
	private ModuleDownloader cwo()
	{
		return new ModuleDownloader(new ModuleDownloaderConfiguration
		{
			ProxySettings = this.cwc(),
			UseDefaultProxy = this.bty.Checked,
			OnDemandServerModuleVersionCache = new TimeSpan?(TimeSpan.FromHours(12.0)),
			GetServerModuleVersionOnDemand = true,
			GetServerModuleInfoFunc = new Func<int, ServerModuleInfo>(this.cxp),
			GetInstalledServerModules = (() => ModuleDownloadCallbacks.clc.cxq()),
			SetInstalledServerModules = delegate(ICollection<InstalledServerModule> modules)
			{
				ModuleDownloadCallbacks.clc.clj(modules);
			},
			InstalledServerModulesCache = new TimeSpan?(TimeSpan.FromSeconds(5.0)),
			ServerModuleConfigurations = LegacyModuleChecks.GetServerModuleConfigurations(),
			IgnoreServerModuleStateCache = true
		});
	}

	private bool cat(ServerModuleType moduleType, string statusText, string additionalText)
	{
		this.cav(statusText);
		bool result;
		try
		{
			ModuleDownloader moduleDownloader = this.cwo();
			string text = string.Format("The {0} module is required to setup this module.", moduleType.Name);
			bool flag = moduleType.Equals(ServerModuleType.ERA);
			if (flag)
			{
				text = "The ESET Remote Administrator module is required to configure ESET Remote Administrator monitoring on this server.";
			}
			bool flag2 = moduleType.Equals(ServerModuleType.LoginProvider);
			if (flag2)
			{
				text = "The Login Provider module is required to set up a Multi-Factor Authentication provider on this server.";
			}
			bool flag3 = moduleType.Equals(ServerModuleType.RemoteDesktopAgent) || moduleType.Equals(ServerModuleType.RemoteControlAgent);
			if (flag3)
			{
				text = "The Remote Management module is required to support remote access on this server.";
			}
			bool flag4 = moduleType.Equals(ServerModuleType.StorageCraft);
			if (flag4)
			{
				text = "The StorageCraft module is required to configure StorageCraft monitoring on this server.";
			}
			bool flag5 = moduleType.Equals(ServerModuleType.WSUS);
			if (flag5)
			{
				text = "The WSUS module is required to configure WSUS synchronization monitoring on this server.";
			}
			bool flag6 = moduleDownloader.IsModuleInstalled(moduleType, true, false);
			bool result2;
			if (flag6)
			{
				result2 = true;
			}
			else
			{
				// A Remote Control agent that the server does not offer counts as success, so the
				// caller goes on without prompting the user.
				bool flag7 = moduleType == ServerModuleType.RemoteControlAgent;
				if (flag7)
				{
					bool flag8 = !moduleDownloader.IsModuleAvailable(ServerModuleType.RemoteControlAgent, null);
					if (flag8)
					{
						return true;
					}
				}
				string text2 = text + " Do you want to download it now?";
				bool flag9 = !string.IsNullOrWhiteSpace(additionalText);
				if (flag9)
				{
					text2 = text2 + Environment.NewLine + additionalText;
				}
				bool flag10 = MessageBox.Show(text2, "Module Required", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes;
				if (flag10)
				{
					result2 = false;
				}
				else
				{
					ModuleInstallDialog dialog = new ModuleInstallDialog(moduleType, moduleDownloader, true);
					dialog.ShowDialog();
					dialog.Dispose();
					// Success is decided by checking the installation again after the dialog
					// closes, not by the dialog result, so a cancelled or failed install returns
					// false.
					result2 = moduleDownloader.IsModuleInstalled(moduleType, true, false);
				}
			}
			result = result2;
		}
		catch (Exception ex)
		{
			MessageBox.Show(ex.Message);
			result = false;
		}
		finally
		{
			this.ccy();
		}
		return result;
	}

	private void cat(object sender, KeyEventArgs e)
	{
		this.cbi();
	}

	private void cfw()
	{
		this.ban.Checked = RuntimeSettings.EnableAutotask;
		string autotaskAccountId = RuntimeSettings.AutotaskAccountId;
		string autotaskAccountName = RuntimeSettings.AutotaskAccountName;
		bool flag = !string.IsNullOrWhiteSpace(autotaskAccountId);
		if (flag)
		{
			this.bfj.Items.Clear();
			// Only the saved id and name are loaded, without querying the service. The "CURRENT"
			// tag marks this placeholder so the drop-down handler knows to fetch the real list. A
			// missing name falls back to the id.
			this.bfj.Items.Add(new Account(autotaskAccountId, autotaskAccountName ?? autotaskAccountId, "CURRENT"));
			this.bfj.SelectedIndex = 0;
		}
		else
		{
			this.bfj.Items.Clear();
		}
		string autotaskQueueId = RuntimeSettings.AutotaskQueueId;
		string autotaskQueueName = RuntimeSettings.AutotaskQueueName;
		bool flag2 = !string.IsNullOrWhiteSpace(autotaskQueueId);
		if (flag2)
		{
			this.bfk.Items.Clear();
			this.bfk.Items.Add(new Queue(autotaskQueueId, autotaskQueueName ?? autotaskQueueId, "CURRENT"));
			this.bfk.SelectedIndex = 0;
		}
		else
		{
			this.bfk.Items.Clear();
		}
		this.byh.Text = RuntimeSettings.AutotaskUsername;
		this.bus.SecureText = SecureTextBox.SetSecureString(RuntimeSettings.AutotaskPassword);
		this.bae.Checked = RuntimeSettings.AutotaskCreateCriticalTickets;
		this.baf.Checked = RuntimeSettings.AutotaskCreateElevatedTickets;
		this.bah.Checked = RuntimeSettings.AutotaskCreateNormalTickets;
		this.bag.Checked = RuntimeSettings.AutotaskCreateLowTickets;
		this.cka(null, null);
	}

	private void cfx()
	{
		RuntimeSettings.EnableAutotask = this.ban.Checked;
		try
		{
			// A null or non-Account selection throws during the unboxing cast, and the catch then
			// saves empty strings.
			Account account = (Account)this.bfj.SelectedItem;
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
			Queue queue = (Queue)this.bfk.SelectedItem;
			RuntimeSettings.AutotaskQueueId = queue.Id;
			RuntimeSettings.AutotaskQueueName = queue.Name;
		}
		catch
		{
			RuntimeSettings.AutotaskQueueId = string.Empty;
			RuntimeSettings.AutotaskQueueName = string.Empty;
		}
		RuntimeSettings.AutotaskUsername = this.byh.Text;
		RuntimeSettings.AutotaskPassword = SecureTextBox.GetSecureText(this.bus.SecureText);
		RuntimeSettings.AutotaskCreateCriticalTickets = this.bae.Checked;
		RuntimeSettings.AutotaskCreateElevatedTickets = this.baf.Checked;
		RuntimeSettings.AutotaskCreateNormalTickets = this.bah.Checked;
		RuntimeSettings.AutotaskCreateLowTickets = this.bag.Checked;
	}

	private void cjz(object sender, EventArgs e)
	{
		try
		{
			AutotaskSyncRun syncRun = new AutotaskSyncRun();
			Account account;
			try
			{
				account = (Account)this.bfj.SelectedItem;
			}
			catch
			{
				throw new Exception("Specify an Autotask account before performing this operation.");
			}
			Queue queue;
			try
			{
				queue = (Queue)this.bfk.SelectedItem;
			}
			catch
			{
				throw new Exception("Specify an Autotask ticket queue before performing this operation.");
			}
			bool flag = string.IsNullOrWhiteSpace(this.byh.Text);
			if (flag)
			{
				throw new Exception("Specify an Autotask username before performing this operation.");
			}
			string secureText = SecureTextBox.GetSecureText(this.bus.SecureText);
			bool flag2 = string.IsNullOrWhiteSpace(secureText);
			if (flag2)
			{
				throw new Exception("Specify an Autotask password before performing this operation.");
			}
			this.cav("Testing connection to Autotask...");
			AutotaskManager autotaskManager = new AutotaskManager(RuntimeSettings.ProxySettings, this.bty.Checked);
			autotaskManager.AccountId = account.Id;
			autotaskManager.QueueId = queue.Id;
			autotaskManager.Username = this.byh.Text;
			autotaskManager.Password = secureText;
			syncRun.ckx = autotaskManager;
			syncRun.cky = null;
			Action action = new Action(syncRun.ckz);
			// The connection test runs on a thread-pool thread so the wait below can be bounded at
			// 15 seconds. On timeout the test keeps running in the background and may still write
			// its result later.
			IAsyncResult asyncResult = action.BeginInvoke(null, null);
			bool flag3 = !asyncResult.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(15.0));
			if (flag3)
			{
				throw new Exception("The request to test the Autotask connection has timed out. Unable to verify your Autotask information.");
			}
			// The worker reports failure through this field rather than by throwing, because an
			// exception on the thread-pool thread would never reach this handler.
			bool flag4 = syncRun.cky != null;
			if (flag4)
			{
				throw syncRun.cky;
			}
			MessageBox.Show("Autotask connection success.", "Autotask", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}
		catch (Exception ex2)
		{
			// This handler and the finally block both call ccy, so on failure it runs twice.
			this.ccy();
			string text = ex2.Message;
			try
			{
				// Long service error messages are cut to their first 500 characters before the
				// marker is looked for, so a marker past that point is never found.
				bool flag5 = text.Length > 500;
				if (flag5)
				{
					text = text.Remove(500);
				}
				bool flag6 = text.Contains("[Message] =>");
				if (flag6)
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
			this.ccy();
		}
	}

	private void cka(object sender, EventArgs e)
	{
		bool @checked = this.ban.Checked;
		this.bfj.Enabled = @checked;
		this.bfk.Enabled = @checked;
		this.byh.Enabled = @checked;
		this.bus.Enabled = @checked;
		this.awn.Enabled = @checked;
		this.bae.Enabled = @checked;
		this.baf.Enabled = @checked;
		this.bah.Enabled = @checked;
		this.bag.Enabled = @checked;
		this.cbi();
	}

	private void ckb(object sender, EventArgs e)
	{
		try
		{
			bool flag = string.IsNullOrWhiteSpace(this.byh.Text);
			if (flag)
			{
				throw new Exception("Specify an Autotask username before performing this operation.");
			}
			string secureText = SecureTextBox.GetSecureText(this.bus.SecureText);
			bool flag2 = string.IsNullOrWhiteSpace(secureText);
			if (flag2)
			{
				throw new Exception("Specify an Autotask password before performing this operation.");
			}
			int count = this.bfj.Items.Count;
			if (count == 0)
			{
				this.cfy();
			}
			else
			{
				bool flag3 = count == 1;
				if (flag3)
				{
					try
					{
						Account account = (Account)this.bfj.Items[0];
						// A single item tagged "CURRENT" is the placeholder from loading, so the
						// real list is fetched. Any other non-empty list is kept so the fetch is
						// not repeated.
						bool flag4 = account.Tag != null && account.Tag.ToString() == "CURRENT";
						if (flag4)
						{
							this.cfy();
						}
					}
					catch
					{
						this.cfy();
					}
				}
			}
		}
		catch (Exception ex)
		{
			this.ccy();
			string text = ex.Message;
			try
			{
				bool flag5 = text.Length > 500;
				if (flag5)
				{
					text = text.Remove(500);
				}
				bool flag6 = text.Contains("[Message] =>");
				if (flag6)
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

	private void cfy()
	{
		this.cav("Retrieving Autotask accounts...");
		try
		{
			Account? account = null;
			try
			{
				// Remembers the current selection so it can be selected again after the list is
				// refreshed. An empty selection makes the cast throw, and the previous value stays
				// null.
				account = new Account?((Account)this.bfj.SelectedItem);
			}
			catch
			{
			}
			AutotaskManager autotaskManager = new AutotaskManager(RuntimeSettings.ProxySettings, this.bty.Checked);
			autotaskManager.Username = this.byh.Text;
			autotaskManager.Password = SecureTextBox.GetSecureText(this.bus.SecureText);
			ICollection<Account> accounts = autotaskManager.GetAccounts();
			this.bfj.Items.Clear();
			int num = 0;
			int num2 = -1;
			bool flag = accounts != null && accounts.Count > 0;
			if (flag)
			{
				foreach (Account account2 in accounts)
				{
					this.bfj.Items.Add(account2);
					bool flag2 = account != null && account2.Id == account.Value.Id;
					if (flag2)
					{
						num2 = num;
					}
					num++;
				}
				// If the earlier account is no longer in the result, index -1 leaves nothing
				// selected. An empty result leaves the list cleared.
				this.bfj.SelectedIndex = num2;
			}
		}
		finally
		{
			this.ccy();
		}
	}

	private void ckc(object sender, EventArgs e)
	{
		try
		{
			bool flag = string.IsNullOrWhiteSpace(this.byh.Text);
			if (flag)
			{
				throw new Exception("Specify an Autotask username before performing this operation.");
			}
			string secureText = SecureTextBox.GetSecureText(this.bus.SecureText);
			bool flag2 = string.IsNullOrWhiteSpace(secureText);
			if (flag2)
			{
				throw new Exception("Specify an Autotask password before performing this operation.");
			}
			int count = this.bfk.Items.Count;
			if (count == 0)
			{
				this.cfz();
			}
			else
			{
				bool flag3 = count == 1;
				if (flag3)
				{
					try
					{
						// A null Tag throws here, and the catch then fetches the list as well.
						bool flag4 = ((Queue)this.bfk.Items[0]).Tag.ToString() == "CURRENT";
						if (flag4)
						{
							this.cfz();
						}
					}
					catch
					{
						this.cfz();
					}
				}
			}
		}
		catch (Exception ex)
		{
			this.ccy();
			string text = ex.Message;
			try
			{
				bool flag5 = text.Length > 500;
				if (flag5)
				{
					text = text.Remove(500);
				}
				bool flag6 = text.Contains("[Message] =>");
				if (flag6)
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

	private void cfz()
	{
		this.cav("Retrieving Autotask queues...");
		try
		{
			Queue? queue = null;
			try
			{
				queue = new Queue?((Queue)this.bfk.SelectedItem);
			}
			catch
			{
			}
			AutotaskManager autotaskManager = new AutotaskManager(RuntimeSettings.ProxySettings, this.bty.Checked);
			autotaskManager.Username = this.byh.Text;
			autotaskManager.Password = SecureTextBox.GetSecureText(this.bus.SecureText);
			ICollection<Queue> queues = autotaskManager.GetQueues();
			this.bfk.Items.Clear();
			int num = 0;
			int num2 = -1;
			bool flag = queues != null && queues.Count > 0;
			if (flag)
			{
				foreach (Queue queue2 in queues)
				{
					this.bfk.Items.Add(queue2);
					bool flag2 = queue != null && queue2.Id == queue.Value.Id;
					if (flag2)
					{
						num2 = num;
					}
					num++;
				}
				// Same as for accounts: -1 clears the selection when the earlier queue is gone.
				this.bfk.SelectedIndex = num2;
			}
		}
		finally
		{
			this.ccy();
		}
	}

	private void cga()
	{
		bool monitorStorageCraft = RuntimeSettings.MonitorStorageCraft;
		if (!monitorStorageCraft)
		{
			bool flag = this.bvd.TabPages.Contains(this.bxx);
			if (flag)
			{
				this.bvd.TabPages.Remove(this.bxx);
			}
		}
		this.bci.Checked = monitorStorageCraft;
		this.bed.Checked = RuntimeSettings.SendNotificationOnStorageCraftFailedBackups;
		this.bef.Checked = RuntimeSettings.SendNotificationOnStorageCraftSuccessfulBackups;
		this.bee.Checked = RuntimeSettings.SendNotificationOnStorageCraftLicenseExpiration;
		this.btm.SetPriority(RuntimeSettings.PrioritySendNotificationOnStorageCraftFailedBackups);
		this.bto.SetPriority(RuntimeSettings.PrioritySendNotificationOnStorageCraftSuccessfulBackups);
		this.btn.SetPriority(RuntimeSettings.PrioritySendNotificationOnStorageCraftLicenseExpiration);
		this.brk.Value = RuntimeSettings.StorageCraftLicenseExpirationThreshold;
	}

	private void cgb()
	{
		RuntimeSettings.MonitorStorageCraft = this.bci.Checked;
		RuntimeSettings.SendNotificationOnStorageCraftFailedBackups = this.bed.Checked;
		RuntimeSettings.SendNotificationOnStorageCraftSuccessfulBackups = this.bef.Checked;
		RuntimeSettings.SendNotificationOnStorageCraftLicenseExpiration = this.bee.Checked;
		RuntimeSettings.PrioritySendNotificationOnStorageCraftFailedBackups = this.btm.GetPriority();
		RuntimeSettings.PrioritySendNotificationOnStorageCraftSuccessfulBackups = this.bto.GetPriority();
		RuntimeSettings.PrioritySendNotificationOnStorageCraftLicenseExpiration = this.btn.GetPriority();
		RuntimeSettings.StorageCraftLicenseExpirationThreshold = (int)this.brk.Value;
	}

	private void ckd(object sender, EventArgs e)
	{
		bool @checked = this.bci.Checked;
		if (@checked)
		{
			// The same rule as the other monitoring toggles: skipped while avt is set, and the box
			// is unticked if the module is not installed.
			bool flag = !this.avt && !this.cat(ServerModuleType.StorageCraft, "modules", null);
			if (flag)
			{
				this.bci.Checked = false;
				return;
			}
		}
		else
		{
			this.bed.Checked = false;
			this.bef.Checked = false;
			this.bee.Checked = false;
		}
		this.bed.Enabled = @checked;
		this.bef.Enabled = @checked;
		this.bee.Enabled = @checked;
		this.cbi();
	}

	private void cke(object sender, EventArgs e)
	{
		this.btm.Enabled = this.bed.Checked;
		this.cbi();
	}

	private void ckf(object sender, EventArgs e)
	{
		this.bto.Enabled = this.bef.Checked;
		this.cbi();
	}

	private void ckg(object sender, EventArgs e)
	{
		bool @checked = this.bee.Checked;
		this.btn.Enabled = @checked;
		this.brk.Enabled = @checked;
		this.cbi();
	}

	private string cwp()
	{
		string customServerAddress = RuntimeSettings.CustomServerAddress;
		bool flag = string.IsNullOrWhiteSpace(customServerAddress);
		string result;
		if (flag)
		{
			result = string.Empty;
		}
		else
		{
			customServerAddress = customServerAddress.ToLowerInvariant();
			bool flag2 = customServerAddress.StartsWith("http://", StringComparison.InvariantCultureIgnoreCase);
			if (flag2)
			{
				customServerAddress = customServerAddress.Replace("http://", string.Empty);
			}
			bool flag3 = customServerAddress.StartsWith("https://", StringComparison.InvariantCultureIgnoreCase);
			if (flag3)
			{
				customServerAddress = customServerAddress.Replace("https://", string.Empty);
			}
			bool flag4 = customServerAddress.Contains("server.example");
			if (flag4)
			{
				customServerAddress = customServerAddress.Replace("server.example", string.Empty);
			}
			result = customServerAddress.Trim();
		}
		return result;
	}

	private void cgc()
	{
		bool monitorWSUS = RuntimeSettings.MonitorWSUS;
		this.bcl.Checked = monitorWSUS;
		this.bfd.Checked = RuntimeSettings.WSUSIncludeDownstreamComputers;
		this.bei.Checked = RuntimeSettings.SendNotificationOnWSUSSynchronization;
		this.btu.SetPriority(RuntimeSettings.PrioritySendNotificationOnWSUSSynchronization);
	}

	private void cgd()
	{
		RuntimeSettings.MonitorWSUS = this.bcl.Checked;
		RuntimeSettings.WSUSIncludeDownstreamComputers = this.bfd.Checked;
		RuntimeSettings.SendNotificationOnWSUSSynchronization = this.bei.Checked;
		RuntimeSettings.PrioritySendNotificationOnWSUSSynchronization = this.btu.GetPriority();
	}

	private void ckh(object sender, EventArgs e)
	{
		bool @checked = this.bcl.Checked;
		if (@checked)
		{
			// Here a failed module check also hides bjg, because the early return skips the
			// visibility update below.
			bool flag = !this.avt && !this.cat(ServerModuleType.WSUS, "modules", null);
			if (flag)
			{
				this.bcl.Checked = false;
				this.bjg.Visible = false;
				return;
			}
		}
		else
		{
			this.bei.Checked = false;
		}
		this.bei.Enabled = @checked;
		this.bjg.Visible = @checked;
		this.cbi();
	}

	private void cki(object sender, EventArgs e)
	{
		this.btu.Enabled = this.bei.Checked;
		this.cbi();
	}

	private void ckj(object sender, EventArgs e)
	{
		this.cav("Checking for updates...");
		this.cxi(true);
		this.ccy();
	}

	private void ckk(object sender, EventArgs e)
	{
		this.cge();
	}
}
