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

		MonitorSettingsForm.cwz();

		this.avt = true;
		this.avg.Visible = true;
		this.cft();
		this.cfw();
		this.cga();
		this.cgc();
		this.avg.Visible = false;
		this.avt = false;
	}

	/// <summary>
	/// Marks the settings changed, which enables Apply; edits made while loading do not count.
	/// </summary>
	private void cbi()
	{
		if (!this.avt)
			this.applyButton.Enabled = true;
	}

	private void cav(string text)
	{
		this.statusLabel.Text = text;
		this.Cursor = Cursors.WaitCursor;
		this.statusLabel.Refresh();
	}

	private void ccy()
	{
		this.statusLabel.Text = string.Empty;
		this.Cursor = Cursors.Default;
	}

	private WebProxy cwc()
	{
		return RuntimeSettings.ProxySettings;
	}

	/// <summary>
	/// The vendor's server: the custom server when one is set (https unless it is given as http://),
	/// else the product's provisioning service.
	/// </summary>
	private string VendorServerAddress()
	{
		string server = this.cwp();
		if (string.IsNullOrEmpty(server))
			return "https://" + GlobalBuildConfig.ServiceProvisioning + "/";

		bool plain = RuntimeSettings.CustomServerAddress.Trim().StartsWith("http://", StringComparison.OrdinalIgnoreCase);
		return (plain ? "http://" : "https://") + server.TrimEnd('/') + "/";
	}

	private WebClient CreateWebClient()
	{
		return new WebClient { Proxy = this.bty.Checked ? WebRequest.GetSystemWebProxy() : this.cwc() };
	}

	/// <summary>
	/// Module information by the module's number; null when the server does not offer the module.
	/// </summary>
	private ServerModuleInfo cxp(int id)
	{
		try
		{
			using (WebClient client = this.CreateWebClient())
			{
				XElement info = XElement.Parse(client.DownloadString(this.VendorServerAddress() + "modules/" + id));
				return new ServerModuleInfo { Id = (int)info.Element("Id"), Version = (string)info.Element("Version"), DownloadUrl = (string)info.Element("DownloadUrl") };
			}
		}
		catch (WebException ex) when ((ex.Response as HttpWebResponse)?.StatusCode == HttpStatusCode.NotFound)
		{
			return null;
		}
	}

	/// <summary>
	/// Asks the server for the newest agent version and tells the user when it is newer than this one;
	/// with tellUser, also when it is not, and when the server cannot be asked.
	/// </summary>
	private bool cxi(bool tellUser)
	{
		try
		{
			long newest;
			using (WebClient client = this.CreateWebClient())
			{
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
			if (tellUser)
				MessageBox.Show(this, "Unable to check for updates: " + ex.Message, "Check for updates", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}

		return false;
	}

	/// <summary>
	/// Opens the agent's download page, for the update that Check for updates reports.
	/// </summary>
	private void cge()
	{
		try
		{
			Process.Start(GlobalBuildConfig.MSIDownloadBaseURL);
		}
		catch (Exception)
		{
			MessageBox.Show(this, "Download the newest version from " + GlobalBuildConfig.MSIDownloadBaseURL, "Download", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}
	}

	private void OnSettingChanged(object sender, EventArgs e)
	{
		this.cbi();
	}

	private void OnApply(object sender, EventArgs e)
	{
		this.cfu();
		this.cfx();
		this.cgb();
		this.cgd();
		this.applyButton.Enabled = false;
	}

	private void OnOK(object sender, EventArgs e)
	{
		this.OnApply(sender, e);
		this.Close();
	}

	private void OnCancel(object sender, EventArgs e)
	{
		this.Close();
	}

	#region Components

	private bool avt;
	private Label avg;
	private TabControl bvd;
	private CheckBox bty;

	private TabPage bvr;
	private CheckBox bcb;
	private TextBox byq;
	private CheckBox bbf;
	private TextBox byp;
	private TextBox bys;
	private SecureTextBox byr;
	private NumericUpDown bqv;
	private CheckBox bde;
	private PriorityComboBox bsk;
	private Label bix;

	private CheckBox ban;
	private ComboBox bfj;
	private ComboBox bfk;
	private TextBox byh;
	private SecureTextBox bus;
	private CheckBox bae;
	private CheckBox baf;
	private CheckBox bah;
	private CheckBox bag;
	private Button awn;

	private CheckBox bax;
	private CheckBox bal;
	private CheckBox bcy;
	private Panel bji;
	private CheckBox btz;
	private CheckBox bua;

	private TabPage bxx;
	private CheckBox bci;
	private CheckBox bed;
	private CheckBox bef;
	private CheckBox bee;
	private PriorityComboBox btm;
	private PriorityComboBox bto;
	private PriorityComboBox btn;
	private NumericUpDown brk;

	private CheckBox bcl;
	private CheckBox bfd;
	private CheckBox bei;
	private PriorityComboBox btu;
	private Label bjg;

	private CheckBox bdb, bdc, bdd, bdk, bdl, bdq, bdr, bdw, bdx;
	private PriorityComboBox bsd, bsi, bsj, bss, bst, btd, bte, btq, btr;

	private Label statusLabel;
	private Button okButton;
	private Button cancelButton;
	private Button applyButton;

	private void InitializeComponent()
	{
		this.bvd = new TabControl { Location = new Point(8, 8), Size = new Size(504, 372) };
		var general = new TabPage("General");
		this.bvr = new TabPage("ERA");
		this.bxx = new TabPage("StorageCraft");
		var wsus = new TabPage("WSUS");
		var autotask = new TabPage("Autotask");
		var notifications = new TabPage("Notifications");
		this.bvd.TabPages.AddRange(new[] { general, this.bvr, this.bxx, wsus, autotask, notifications });

		// General: what is monitored, remote access, proxy and updates.
		this.bcb = AddBox(general, "Monitor ESET Remote Administrator", 12, 12, this.cju);
		this.bix = AddCaption(general, "The ERA settings are on the ERA tab, shown once this is saved.", 32, 36, 400);
		this.bci = AddBox(general, "Monitor StorageCraft backups", 12, 58, this.ckd);
		this.bcl = AddBox(general, "Monitor WSUS synchronization", 12, 82, this.ckh);
		this.bjg = AddCaption(general, "The WSUS settings are on the WSUS tab.", 32, 106, 400);
		this.bix.Visible = this.bjg.Visible = false;
		this.bax = AddBox(general, "Enable Remote Desktop", 12, 132, this.cjx);
		this.bji = new Panel { Location = new Point(28, 154), Size = new Size(460, 70), Visible = false };
		general.Controls.Add(this.bji);
		this.bcy = AddBox(this.bji, "Ask the user for permission before a remote session", 4, 0, null);
		this.bcy.CheckStateChanged += this.cjy;
		this.btz = AddBox(this.bji, "Allow the session when the user does not answer", 24, 22, this.OnSettingChanged);
		this.bua = AddBox(this.bji, "Show a notification when a session starts", 24, 44, this.OnSettingChanged);
		this.btz.Enabled = this.bua.Enabled = false;
		this.bal = AddBox(general, "Enable Remote Control", 12, 228, this.OnSettingChanged);
		this.bty = AddBox(general, "Use the system proxy settings", 12, 258, this.OnSettingChanged);
		AddButton(general, "Check for updates", 12, 292, 140, this.ckj);
		AddButton(general, "Download newest version", 160, 292, 160, this.ckk);
		this.avg = AddCaption(general, "Loading settings...", 340, 296, 140);

		// ERA.
		AddCaption(this.bvr, "Server:", 12, 15, 90);
		this.byq = AddInput(this.bvr, 110, 12, 220);
		AddCaption(this.bvr, "Port:", 340, 15, 40);
		this.bqv = AddNumber(this.bvr, 384, 12, 65535);
		this.bbf = AddBox(this.bvr, "Windows authentication", 12, 42, this.cjt);
		AddCaption(this.bvr, "Domain:", 12, 71, 90);
		this.byp = AddInput(this.bvr, 110, 68, 220);
		this.byp.Enabled = false;
		AddCaption(this.bvr, "User name:", 12, 99, 90);
		this.bys = AddInput(this.bvr, 110, 96, 220);
		AddCaption(this.bvr, "Password:", 12, 127, 90);
		this.byr = AddSecure(this.bvr, 110, 124, 220);
		AddButton(this.bvr, "Test connection", 110, 154, 120, this.cjv);
		this.bde = AddBox(this.bvr, "Send a notification when a client reports a threat", 12, 192, this.cjw);
		this.bde.Enabled = false;
		this.bsk = AddPriority(this.bvr, 340, 190);

		// StorageCraft.
		this.bed = AddBox(this.bxx, "Send a notification on failed backups", 12, 14, this.cke);
		this.btm = AddPriority(this.bxx, 340, 12);
		this.bef = AddBox(this.bxx, "Send a notification on successful backups", 12, 44, this.ckf);
		this.bto = AddPriority(this.bxx, 340, 42);
		this.bee = AddBox(this.bxx, "Send a notification before the license expires", 12, 74, this.ckg);
		this.btn = AddPriority(this.bxx, 340, 72);
		AddCaption(this.bxx, "Days before expiration:", 32, 105, 140);
		this.brk = AddNumber(this.bxx, 180, 102, 365);
		this.brk.Enabled = false;
		this.bed.Enabled = this.bef.Enabled = this.bee.Enabled = false;

		// WSUS.
		this.bfd = AddBox(wsus, "Include downstream computers", 12, 14, this.OnSettingChanged);
		this.bei = AddBox(wsus, "Send a notification on synchronization", 12, 44, this.cki);
		this.bei.Enabled = false;
		this.btu = AddPriority(wsus, 340, 42);

		// Autotask.
		this.ban = AddBox(autotask, "Enable Autotask", 12, 12, this.cka);
		AddCaption(autotask, "User name:", 12, 43, 90);
		this.byh = AddInput(autotask, 110, 40, 260);
		AddCaption(autotask, "Password:", 12, 71, 90);
		this.bus = AddSecure(autotask, 110, 68, 260);
		AddCaption(autotask, "Account:", 12, 99, 90);
		this.bfj = AddList(autotask, 110, 96, this.ckb);
		AddCaption(autotask, "Ticket queue:", 12, 127, 90);
		this.bfk = AddList(autotask, 110, 124, this.ckc);
		this.bae = AddBox(autotask, "Create tickets for Critical alerts", 12, 158, this.OnSettingChanged);
		this.baf = AddBox(autotask, "Create tickets for Elevated alerts", 12, 182, this.OnSettingChanged);
		this.bah = AddBox(autotask, "Create tickets for Normal alerts", 12, 206, this.OnSettingChanged);
		this.bag = AddBox(autotask, "Create tickets for Low alerts", 12, 230, this.OnSettingChanged);
		this.awn = AddButton(autotask, "Test connection", 110, 262, 120, this.cjz);

		// Notifications: the nine pairs, each box enabling its priority.
		CheckBox[] boxes = new CheckBox[9];
		EventHandler[] handlers = { this.cjs, this.cjo, this.cjp, this.cjl, this.cjk, this.cjm, this.cjn, this.cjq, this.cjr };
		PriorityComboBox[] priorities = new PriorityComboBox[9];
		for (int i = 0; i < 9; i++)
		{
			boxes[i] = AddBox(notifications, "Notification " + (i + 1), 12, 14 + i * 30, handlers[i]);
			priorities[i] = AddPriority(notifications, 340, 12 + i * 30);
		}
		this.bdb = boxes[0]; this.bdc = boxes[1]; this.bdd = boxes[2]; this.bdk = boxes[3]; this.bdl = boxes[4];
		this.bdq = boxes[5]; this.bdr = boxes[6]; this.bdw = boxes[7]; this.bdx = boxes[8];
		this.bsd = priorities[0]; this.bsi = priorities[1]; this.bsj = priorities[2]; this.bss = priorities[3]; this.bst = priorities[4];
		this.btd = priorities[5]; this.bte = priorities[6]; this.btq = priorities[7]; this.btr = priorities[8];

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
		this.Controls.AddRange(new Control[] { this.bvd, this.statusLabel, this.okButton, this.cancelButton, this.applyButton });
	}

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
		input.KeyUp += this.cat;
		parent.Controls.Add(input);
		return input;
	}

	private SecureTextBox AddSecure(Control parent, int x, int y, int width)
	{
		var input = new SecureTextBox { Location = new Point(x, y), Width = width };
		input.KeyUp += this.cat;
		parent.Controls.Add(input);
		return input;
	}

	private NumericUpDown AddNumber(Control parent, int x, int y, int maximum)
	{
		var number = new NumericUpDown { Location = new Point(x, y), Width = 80, Maximum = maximum };
		number.KeyUp += this.cat;
		number.ValueChanged += this.OnSettingChanged;
		parent.Controls.Add(number);
		return number;
	}

	private ComboBox AddList(Control parent, int x, int y, EventHandler dropDown)
	{
		var list = new ComboBox { Location = new Point(x, y), Width = 260, DropDownStyle = ComboBoxStyle.DropDownList };
		list.DropDown += dropDown;
		list.SelectedIndexChanged += this.OnSettingChanged;
		parent.Controls.Add(list);
		return list;
	}

	private PriorityComboBox AddPriority(Control parent, int x, int y)
	{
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
