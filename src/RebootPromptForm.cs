/*
 * Shows an always-on-top countdown to a scheduled reboot and reports the user's choice through
 * EventHub.RaiseAction before closing. The constructor copies the times from the settings and
 * wires a one-second WinForms timer that ticks on the UI thread; Load runs StartCountDown, which
 * sizes the progress bar, rebuilds the snooze menu and preselects its shortest option. Each tick
 * lowers the bar one step, updates the label and hides snooze options longer than the time left,
 * raising Cancelled and closing once the reboot time passes. Reschedule restarts this cycle with
 * new settings; ShowRebootInProgress freezes it. Times are compared with DateTime.UtcNow.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using ELLEDEX.Monitor.Controls;
using ELLEDEX.Monitor.Types.RebootPrompt;

public sealed partial class RebootPromptForm : Form
{
    #region Private Members

    private readonly Timer _countDown;
    /// <summary>
    /// Null means no reboot is scheduled: StartCountDown hides the bar and every tick returns at
    /// once.
    /// </summary>
    private DateTime? _rebootTime;
    /// <summary>
    /// Start of the progress bar's full range; null makes the range start at the current time.
    /// </summary>
    private DateTime? _dateDisplayStart;

    private SnoozeMenuItem _checkedItem;
    /// <summary>
    /// Set only by ShowRebootInProgress and cleared by Reschedule; the form exposes it through
    /// IsLocked but does not act on it itself.
    /// </summary>
    private bool _isLocked;
    #endregion


    #region Constructors

    /// <summary>
    /// Default Constructor
    /// </summary>
    /// <param name="settings">Reboot prompt settings</param>
    public RebootPromptForm(RebootPromptSettings settings)
    {
        InitializeComponent();
        this.Text = Localization.RestartActionPrompt_FormText;

        this.TopMost = true;

        _rebootTime = settings.RebootTime;
        _dateDisplayStart = settings.PromptDisplayStartTime;

        _countDown = new Timer();
        // One second per tick matches the progress bar, whose values are seconds and whose Step of
        // -1 removes one per PerformStep.
        _countDown.Interval = 1000;
        _countDown.Tick += OnCountDownTick;

        this.FormClosed += this.OnClosed;
        this.Load += this.OnPromptLoad;

        _contextMenu.ItemClicked += this.MenuStrip_ItemClicked;
    }
    #endregion

    #region Public Members

    public bool IsLocked()
    {
        return _isLocked;
    }

    private void SetLocked(bool value)
    {
        _isLocked = value;
    }

    public void ShowRebootInProgress()
    {
        this.SetLocked(true);
        this.m_lblRestartCountdownLabel.Text = Localization.RestartActionPrompt_RestartInProgressText;
        this.m_btnRestartNow.Enabled = false;
        this.m_lblWindowsInSomeTimePrefixText.Visible = false;

        _countDown.Stop();
        this.m_progressBar.Hide();
    }

    public void Reschedule(RebootPromptSettings settings)
    {
        // Stopping first keeps ticks from running against the old times while they are replaced;
        // StartCountDown starts the timer again.
        _countDown.Stop();
        _rebootTime = settings.RebootTime;
        _dateDisplayStart = settings.PromptDisplayStartTime;

        // Undoes what ShowRebootInProgress hid; StartCountDown hides the bar again if the new
        // settings carry no reboot time.
        this.m_lblWindowsInSomeTimePrefixText.Visible = true;
        this.m_progressBar.Show();

        this.StartCountDown();

        this.SetLocked(false);
        m_btnRestartNow.Enabled = true;
    }
    #endregion

    #region Private Members
    private void OnPromptLoad(object sender, EventArgs eventArgs)
    {
        this.StartCountDown();
    }
    private void StartCountDown()
    {
        if(_rebootTime.HasValue)
        {
            TimeSpan timeToRestart;

            this.CalcRestartCountDown(out timeToRestart);

            // The menu is rebuilt on every call, so a Reschedule does not stack a second set of
            // options.
            _contextMenu.Items.Clear();

            List<SnoozeMenuItem> snoozeMenuItems = SnoozeMenuItem.GetItems(timeToRestart);

            if (snoozeMenuItems != null && snoozeMenuItems.Any())
            {
                this.ShowSnoozeButton();

                // Tracks the shortest interval while adding items; it is clicked below so the
                // button starts out showing and checking that option.
                SnoozeMenuItem min = snoozeMenuItems.First();

                foreach (SnoozeMenuItem item in snoozeMenuItems)
                {
                    _contextMenu.Items.Add(item);

                    if (min.GetValue() > item.GetValue())
                        min = item;
                }

                // With one option there is nothing to choose, so the menu is detached and the
                // button alone snoozes with it.
                if (snoozeMenuItems.Count <= 1)
                    this.HideSnoozeMenu();

                _contextMenu.Refresh();
                // PerformClick goes through MenuStrip_ItemClicked, which sets the button text and
                // the check mark that OnSnooze later reads.
                min.PerformClick();
            }
            else
            {
                this.HideSnoozeButton();
            }
        }
        else
        {
            m_progressBar.Visible = false;
        }

        // The timer starts even without a reboot time; OnCountDownTick then returns without doing
        // anything.
        _countDown.Start();
    }

    private void CalcRestartCountDown(out TimeSpan rebootTimeLeft)
    {
        rebootTimeLeft = _rebootTime.Value - DateTime.UtcNow;

        // A reboot time already passed is shown as 15 minutes rather than as a negative span.
        if (rebootTimeLeft.TotalMilliseconds < 0)
            rebootTimeLeft = new TimeSpan(0, 15, 0);

        this.m_lblRestartCountdownLabel.Text = FormatTimeLeft(rebootTimeLeft);

        // Example: reboot at 10:30, now 10:00 and display start 09:00 give 1800 s left and a 5400
        // s span, so the bar's maximum is 5400 and its value 1800, one third full.
        TimeSpan promptSpan = _rebootTime.Value - (_dateDisplayStart ?? DateTime.UtcNow);

        // Never below the time left, which the 15 minutes above or a later display start would
        // otherwise put out of the bar's range.
        m_progressBar.Maximum = Math.Max(Convert.ToInt32(promptSpan.TotalSeconds), Convert.ToInt32(rebootTimeLeft.TotalSeconds));
        this.m_progressBar.Value = Convert.ToInt32(rebootTimeLeft.TotalSeconds);
    }
    private void OnClosed(object sender, FormClosedEventArgs args)
    {
        // Unhooking and disposing the timer ends all countdown work; the timer is not in
        // components, so Dispose does not release it.
        _countDown.Stop();
        _countDown.Tick -= OnCountDownTick;

        _countDown.Dispose();
    }
    private void OnCountDownTick(object sender, EventArgs args)
    {
        if (_rebootTime == null)
        {
            return;
        }

        var remaining = _rebootTime.Value - DateTime.UtcNow;

        // When the time is up, the prompt closes by itself.
        if (remaining.TotalMilliseconds <= 0)
        {
            this.CloseWhenTimeIsUp();
            return;
        }

        // With Step -1, PerformStep lowers the value by one second; the bar clamps at its minimum
        // rather than going negative.
        m_progressBar.PerformStep();

        this.m_lblRestartCountdownLabel.Text = FormatTimeLeft(remaining);

        // Runs each tick so options stop being offered once they would snooze past the reboot.
        this.HideSnoozeOptionsLongerThan(remaining);
    }

    /// <summary>
    /// mm:ss, with the hours in front once an hour or more is left: 1:05:30 shows as "1:05:30".
    /// </summary>
    private static string FormatTimeLeft(TimeSpan timeLeft)
    {
        // Example: 26 h 3 min shows as "26:03:00", since the hours come from TotalHours and not
        // the Hours field; 45 s shows as "00:45".
        return timeLeft.TotalHours >= 1 ? (int)timeLeft.TotalHours + timeLeft.ToString(@"\:mm\:ss") : timeLeft.ToString(@"mm\:ss");
    }

    private void CloseWhenTimeIsUp()
    {
        // The Enabled check makes this act once: Stop turns Enabled off, so no later tick raises a
        // second Cancelled.
        if (_countDown.Enabled)
        {
             EventHub.RaiseAction(new RebootPromptSelectedAction
                { Action = RebootPromptSelectedActionType.Cancelled });

            _countDown.Stop();
            this.Close();
        }
    }

    private void OnRestartNow(object sender, EventArgs args)
    {
        EventHub.RaiseAction(new RebootPromptSelectedAction
        { 
            Action = RebootPromptSelectedActionType.RestartNow 
        });

        // Closing triggers OnClosed, which stops and disposes the timer.
        this.Close();
    }
    private void OnSnooze(object sender, EventArgs args)
    {
        SnoozeMenuItem checkedItem = this.CheckedItem;
        // Nothing happens when no option is checked, such as after every option was hidden.
        if (checkedItem != null)
        {
            EventHub.RaiseAction(
                new RebootPromptSelectedAction
                {
                    Action = RebootPromptSelectedActionType.Snoose,
                    TimeToSnooze = _checkedItem.GetValue()
                });

            this.Close();
        }
    }

    private void MenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
    {
        // The cast holds because StartCountDown only adds SnoozeMenuItem objects to this menu.
        _checkedItem = (SnoozeMenuItem)e.ClickedItem;
        m_btnSnooze.Text = _checkedItem.GetDisplayText();

        // Clears every check first so exactly one item ends up checked, which CheckedItem relies
        // on.
        foreach (SnoozeMenuItem menuItem in _contextMenu.Items)
        {
            menuItem.Checked = false;
        }

        _checkedItem.Checked = true;
    }

    /// <summary>
    /// Example: options of 15 min, 1 h and 2 h with 50 min left hide 1 h and 2 h; if 1 h was
    /// checked, 15 min is selected instead, and with one option left the menu is detached.
    /// </summary>
    private void HideSnoozeOptionsLongerThan(TimeSpan timeLeft)
    {
        bool checkedItemRemoved = false;

        int itemsAvailableForSelection = 0;
        foreach (SnoozeMenuItem item in _contextMenu.Items)
        {
            if (item.GetValue() > timeLeft)
            {
                item.Enabled = false;
                item.Visible = false;

                if (item.Checked)
                {
                    item.Checked = false;
                    checkedItemRemoved = true;
                }
            }
            else
                itemsAvailableForSelection++;
        }

        if (checkedItemRemoved && itemsAvailableForSelection > 0)
        {
            this.SelectLargestAvailableItem();
        }

        if (itemsAvailableForSelection == 1)
        {
            this.HideSnoozeMenu();
        }
        else if (itemsAvailableForSelection == 0)
        {
            // No option fits any more, so snoozing is no longer offered.
            this.HideSnoozeButton();
        }
    }

    private void SelectLargestAvailableItem()
    {
        SnoozeMenuItem largest = null;

        foreach (SnoozeMenuItem item in _contextMenu.Items)
        {
            // Disabled items are the ones HideSnoozeOptionsLongerThan removed, so only intervals
            // that still fit are candidates.
            if (!item.Enabled)
                continue;

            if (largest == null || item.GetValue() > largest.GetValue())
            {
                largest = item;
            }
        }

        if (largest != null)
        {
            // Clicking goes through MenuStrip_ItemClicked to move the check mark and the button
            // text.
            largest.PerformClick();
        }
    }

    private void HideSnoozeMenu()
    {
        _contextMenu.Visible = false;
        // ShowSnoozeButton reattaches the menu on the next StartCountDown.
        m_btnSnooze.Menu = null;
    }

    private void HideSnoozeButton()
    {
        m_btnSnooze.Enabled = false;
        m_btnSnooze.Visible = false;
    }

    private void ShowSnoozeButton()
    {
        m_btnSnooze.Enabled = true;
        m_btnSnooze.Visible = true;
        // Attaches the menu again in case a single option had detached it.
        m_btnSnooze.Menu = _contextMenu;
    }

    private SnoozeMenuItem CheckedItem
    {
        get
        {
            // Returns the first checked item, or null when none is checked.
            foreach (SnoozeMenuItem item in _contextMenu.Items)
            {
                if (item.Checked)
                {
                    return item;
                }
            }

            return null;
        }
    }
    #endregion

    #region Components

    private System.ComponentModel.IContainer components = null;
    private PictureBox iconPictureBox;
    private ContextMenuStrip _contextMenu;
    private ProgressBar m_progressBar;
    private Button m_btnRestartNow;
    private Label m_lblWindowsRestartTitle;
    private Label m_lblWindowsInSomeTimePrefixText;
    private Label m_lblRestartCountdownLabel;
    private Label m_lblRestartBeforeTitleText;
    private SplitButton m_btnSnooze;

    /// <summary>
    /// Only designer components are released here; the countdown timer is disposed in OnClosed.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout: the bar starts at 1000 of 1000 with a Step of -1 until CalcRestartCountDown
    /// sets its real range, the snooze split button gets the context menu, and ControlBox is off so
    /// the title bar offers no close button.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.m_btnRestartNow = new System.Windows.Forms.Button();
        this.m_lblWindowsRestartTitle = new System.Windows.Forms.Label();
        this.m_lblWindowsInSomeTimePrefixText = new System.Windows.Forms.Label();
        this.m_lblRestartCountdownLabel = new System.Windows.Forms.Label();
        this.m_lblRestartBeforeTitleText = new System.Windows.Forms.Label();
        this.m_progressBar = new System.Windows.Forms.ProgressBar();
        this.m_btnSnooze = new ELLEDEX.Monitor.Controls.SplitButton();
        this._contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.iconPictureBox = new System.Windows.Forms.PictureBox();
        ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox)).BeginInit();
        this.SuspendLayout();
        // 
        // m_btnRestartNow
        // 
        this.m_btnRestartNow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
        this.m_btnRestartNow.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
        this.m_btnRestartNow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.m_btnRestartNow.Location = new System.Drawing.Point(319, 139);
        this.m_btnRestartNow.Margin = new System.Windows.Forms.Padding(16);
        this.m_btnRestartNow.MinimumSize = new System.Drawing.Size(100, 32);
        this.m_btnRestartNow.Name = "m_btnRestartNow";
        this.m_btnRestartNow.Size = new System.Drawing.Size(100, 32);
        this.m_btnRestartNow.TabIndex = 20;
        this.m_btnRestartNow.Text = "Restart NOW";
        this.m_btnRestartNow.UseVisualStyleBackColor = false;
        this.m_btnRestartNow.Click += new System.EventHandler(this.OnRestartNow);
        // 
        // m_lblWindowsRestartTitle
        // 
        this.m_lblWindowsRestartTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.m_lblWindowsRestartTitle.Location = new System.Drawing.Point(16, 57);
        this.m_lblWindowsRestartTitle.Name = "m_lblWindowsRestartTitle";
        this.m_lblWindowsRestartTitle.Size = new System.Drawing.Size(360, 18);
        this.m_lblWindowsRestartTitle.TabIndex = 15;
        this.m_lblWindowsRestartTitle.Text = "Secure Files Transfer Server needs to restart Windows";
        // 
        // m_lblWindowsInSomeTimePrefixText
        // 
        this.m_lblWindowsInSomeTimePrefixText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.m_lblWindowsInSomeTimePrefixText.Location = new System.Drawing.Point(70, 75);
        this.m_lblWindowsInSomeTimePrefixText.Name = "m_lblWindowsInSomeTimePrefixText";
        this.m_lblWindowsInSomeTimePrefixText.Size = new System.Drawing.Size(282, 19);
        this.m_lblWindowsInSomeTimePrefixText.TabIndex = 14;
        this.m_lblWindowsInSomeTimePrefixText.Text = "You can restart manually now or it will automatically restart in";
        // 
        // m_lblRestartCountdownLabel
        // 
        this.m_lblRestartCountdownLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.m_lblRestartCountdownLabel.Location = new System.Drawing.Point(16, 75);
        this.m_lblRestartCountdownLabel.Name = "m_lblRestartCountdownLabel";
        this.m_lblRestartCountdownLabel.Size = new System.Drawing.Size(402, 19);
        this.m_lblRestartCountdownLabel.TabIndex = 13;
        this.m_lblRestartCountdownLabel.Text = "so you can save your work";
        // 
        // m_lblRestartBeforeTitleText
        // 
        this.m_lblRestartBeforeTitleText.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.m_lblRestartBeforeTitleText.Location = new System.Drawing.Point(46, 16);
        this.m_lblRestartBeforeTitleText.Name = "m_lblRestartBeforeTitleText";
        this.m_lblRestartBeforeTitleText.Size = new System.Drawing.Size(286, 24);
        this.m_lblRestartBeforeTitleText.TabIndex = 12;
        this.m_lblRestartBeforeTitleText.Text = "Restart Before Service Start";
        this.m_lblRestartBeforeTitleText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // m_progressBar
        // 
        this.m_progressBar.Location = new System.Drawing.Point(16, 107);
        this.m_progressBar.Margin = new System.Windows.Forms.Padding(0);
        this.m_progressBar.Maximum = 1000;
        this.m_progressBar.MinimumSize = new System.Drawing.Size(402, 8);
        this.m_progressBar.Name = "m_progressBar";
        this.m_progressBar.Size = new System.Drawing.Size(402, 8);
        this.m_progressBar.Step = -1;
        this.m_progressBar.TabIndex = 18;
        this.m_progressBar.Value = 1000;
        // 
        // m_btnSnooze
        // 
        this.m_btnSnooze.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
        this.m_btnSnooze.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
        this.m_btnSnooze.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.m_btnSnooze.Location = new System.Drawing.Point(16, 139);
        this.m_btnSnooze.Margin = new System.Windows.Forms.Padding(16);
        this.m_btnSnooze.Menu = this._contextMenu;
        this.m_btnSnooze.MinimumSize = new System.Drawing.Size(160, 32);
        this.m_btnSnooze.Name = "m_btnSnooze";
        this.m_btnSnooze.Size = new System.Drawing.Size(160, 32);
        this.m_btnSnooze.TabIndex = 19;
        this.m_btnSnooze.Text = "Snooze Option";
        this.m_btnSnooze.UseVisualStyleBackColor = false;
        this.m_btnSnooze.Click += new System.EventHandler(this.OnSnooze);
        // 
        // _contextMenu
        // 
        this._contextMenu.Name = "_menu";
        this._contextMenu.Size = new System.Drawing.Size(61, 4);
        // 
        // iconPictureBox
        // 
        this.iconPictureBox.Image = ((System.Drawing.Image)(Icons.GetPromptIcon()));
        this.iconPictureBox.Location = new System.Drawing.Point(16, 16);
        this.iconPictureBox.Name = "iconPictureBox";
        this.iconPictureBox.Size = new System.Drawing.Size(24, 24);
        this.iconPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.iconPictureBox.TabIndex = 21;
        this.iconPictureBox.TabStop = false;
        // 
        // RebootPromptForm
        // 
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.ClientSize = new System.Drawing.Size(434, 186);
        this.ControlBox = false;
        this.Controls.Add(this.iconPictureBox);
        this.Controls.Add(this.m_btnSnooze);
        this.Controls.Add(this.m_progressBar);
        this.Controls.Add(this.m_btnRestartNow);
        this.Controls.Add(this.m_lblWindowsRestartTitle);
        this.Controls.Add(this.m_lblWindowsInSomeTimePrefixText);
        this.Controls.Add(this.m_lblRestartCountdownLabel);
        this.Controls.Add(this.m_lblRestartBeforeTitleText);
        this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.MaximumSize = new System.Drawing.Size(440, 215);
        this.MinimumSize = new System.Drawing.Size(440, 215);
        this.Name = "RestartPrompt";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Restart Prompt [XXWW]";
        ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox)).EndInit();
        this.ResumeLayout(false);

    }

    #endregion

    private sealed partial class SnoozeMenuItem : ToolStripMenuItem
    {
        /// <summary>
        /// Interval the item stands for, fixed at construction.
        /// </summary>
        private readonly TimeSpan _value;
        public SnoozeMenuItem(TimeSpan interval)
        {
            _value = interval;
        }

        public override string Text
        {
            get
            {
                // Example: 30 min shows its Minutes field, 30; 90 min uses TotalHours, 1.5, with
                // the plural postfix, while exactly 1 h gets an empty postfix.
                if (GetValue().TotalHours < 1d)
                {
                    return string.Format(Localization.RestartActionPrompt_SnoozeText_Mins, this.GetValue().Minutes);
                }

                return string.Format(Localization.RestartActionPrompt_SnoozeText_Hrs, 
                    this.GetValue().TotalHours,
                    this.GetValue().TotalHours > 1d
                        ? Localization.RestartActionPrompt_SnoozeText_HrsPostfix
                        : string.Empty);
            }
        }
    }
}
