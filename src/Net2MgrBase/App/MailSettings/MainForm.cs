/*
 * A wizard-style settings window that does no saving or navigating itself: its buttons and menu
 * items only raise private events, which outside code subscribes to through the Add/Remove method
 * pairs. Branding images and the title colour come from optional provider delegates, read at Load,
 * with built-in resources as the fallback. Window size and position are read from user settings at
 * Load and written back on closing. A pixel-based progress bar can be started, advanced and
 * completed from any thread, because each update is posted to the UI thread when needed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using log4net;
using A;
using Localization;
using Net2MgrBase.Resources;
namespace App.MailSettings
{
    public class MainForm : Form
    {
        #region Constructor

        /// <summary>
        /// InitializeComponent must run first so the controls exist; the executable's icon then
        /// replaces the designer icon, and InitializeTexts overwrites the designer's placeholder
        /// texts with localized ones.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            {
                var icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
                if (icon != null)
                {
                    Icon = icon;
                }
            }
            InitializeTexts();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Each getter is an event of a delegate type, so invoking it calls every subscriber and
        /// uses the return value of the last one. With no subscriber, the built-in resource or
        /// colour is used.
        /// </summary>
        private void ApplyBranding()
        {
            logoPictureBox.Image = LogoImageGetter == null ? Net2MgrBase.Properties.Resources.IntoAccess_106x36 : LogoImageGetter(this);
            nextButton.Image = NextImageGetter == null ? Net2MgrBase.Properties.Resources.next_page_32x32 : NextImageGetter(this);
            previousButton.Image = PreviousImageGetter == null ? Net2MgrBase.Properties.Resources.previous_page_32x32 : PreviousImageGetter(this);
            titleLabel.ForeColor = TitleColorGetter == null ? Color.MediumTurquoise : TitleColorGetter(this);
        }
        /// <summary>
        /// Method containing code to initialize texts on label and menus on the form, implemented to ease the 'localization' process.
        /// </summary>
        void InitializeTexts()
        {
            fileMenuItem.Text = Generic_lang.mnuFile;
            saveSettingsMenuItem.Text = Generic_lang.saveSettings;
            closeWindowMenuItem.Text = Generic_lang.closeWindow;
            aboutMenu.Text = Generic_lang.aboutMenu;
            aboutMenuItem.Text = Generic_lang.aboutMenu;
            exitMenuItem.Text = Generic_lang.exit;
            closeButton.Text = Generic_lang.close;
            saveButton.Text = Generic_lang.saveSettings;
            Text = Generic_lang.configForm;
        }
        void NextButton_Click(object sender, EventArgs e)
        {
            NextPageRequested?.Invoke(sender, e);
        }
        void PreviousButton_Click(object sender, EventArgs e)
        {
            PreviousPageRequested?.Invoke(sender, e);
        }
        void CloseButton_Click(object sender, EventArgs e)
        {
            CloseRequested?.Invoke(sender, e);
        }
        /// <summary>
        /// The green highlight only applies when the sender's type is exactly Button, so the menu
        /// item path leaves its colour alone. The finally block restores the themed look even if a
        /// subscriber throws.
        /// </summary>
        void SaveSettings_Click(object sender, EventArgs e)
        {
            if (sender.GetType() == typeof(Button))
            {
                (sender as Button).BackColor = Color.LightGreen;
            }
            try
            {
                using (new WaitCursor())
                    SaveSettingsRequested?.Invoke(sender, e);
            }
            finally
            {
                if (sender.GetType() == typeof(Button))
                {
                    (sender as Button).BackColor = SystemColors.Control;
                    (sender as Button).UseVisualStyleBackColor = true;
                }
            }
        }
        /// <summary>
        /// Geometry is saved before subscribers run, so it is stored even if a handler cancels the
        /// close through e.Cancel.
        /// </summary>
        void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            Net2MgrBase.Properties.Settings.Default.window_height = Height;
            Net2MgrBase.Properties.Settings.Default.window_width = Width;
            Net2MgrBase.Properties.Settings.Default.window_top = Top;
            Net2MgrBase.Properties.Settings.Default.window_left = Left;
            Net2MgrBase.Properties.Settings.Default.Save();

            WindowClosingRequested?.Invoke(sender, e);
        }
        private void ExitMenuItem_Click(object sender, EventArgs e)
        {
            ExitRequested?.Invoke(sender, e);
        }
        /// <summary>
        /// KeyPreview is set in the designer, so the form sees Return before the focused control
        /// does and replays the resource-defined key sequence.
        /// </summary>
        void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                SendKeys.Send(StringResources.Text152());
            }
        }

        void AboutMenuItem_Click(object sender, EventArgs e)
        {
            // Subscribers receive the form as sender, not the menu item.
            AboutRequested?.Invoke(this, e);
        }

        /// <summary>
        /// Shares CloseRequested with the Close button, so both entry points reach the same
        /// handlers.
        /// </summary>
        void CloseWindowMenuItem_Click(object sender, EventArgs e)
        {
            CloseRequested?.Invoke(sender, e);
        }

        /// <summary>
        /// Clears the TopMost flag the designer sets. Branding is applied here, not in the
        /// constructor, so providers added after construction still take effect.
        /// </summary>
        void MainForm_Load(object sender, EventArgs e)
        {
            TopMost = false;
            ApplyBranding();
            var w = Net2MgrBase.Properties.Settings.Default.window_width;
            var h = Net2MgrBase.Properties.Settings.Default.window_height;
            var l = Net2MgrBase.Properties.Settings.Default.window_left;
            var t = Net2MgrBase.Properties.Settings.Default.window_top;
            var limitScreenW = Screen.PrimaryScreen.Bounds.Width;
            var limitScreenH = Screen.PrimaryScreen.Bounds.Height;
            // Width accepts 666 or more and height must exceed 557, otherwise these minimums are
            // used.
            Width = w >= 666 ? w : 666;
            Height = h > 557 ? h : 557;
            // A saved position is kept only if the window fits to its right or below it. For
            // example, on a 1920-pixel-wide screen a saved left of 1300 is not below 1254 (1920 −
            // 666), so it falls back to 200.
            Left = l > 0 && l < (limitScreenW - 666) ? l : 200;
            Top = t > 0 && t < (limitScreenH - 557) ? t : 200;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// The bar's Maximum is its pixel width, so each step adds width divided by p. For example,
        /// width 600 and p = 1200 give 0.5, so the bar moves one pixel every second call. A p of
        /// zero or less gives an increment of 1.
        /// </summary>
        public void StartProgress(int p)
        {
            _progressRefresh = p;
            _progressStatus = 0;
            _progressIncrement = (double)progressBar.Width / (p > 0 ? p : progressBar.Width);
            _log.DebugFormat(StringResources.Text153(), _progressRefresh, _progressIncrement);
            ResetProgress();
        }

        /// <summary>
        /// When called off the UI thread, the same work is posted to the UI thread through
        /// ResetProgressBar, and the method returns at once.
        /// </summary>
        public void ResetProgress()
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)ResetProgressBar);
                return;
            }
            progressBar.Maximum = progressBar.Width;
            progressBar.Value = 0;
        }

        /// <summary>
        /// The fractional status always grows, but the control is touched only when its integer
        /// part changes, which limits UI updates. Exceptions are written to the console and
        /// swallowed.
        /// </summary>
        public void AdvanceProgress()
        {
            try
            {
                var oldInt = (int)_progressStatus;
                _progressStatus += _progressIncrement;
                if (oldInt != (int)_progressStatus)
                {
                    if (InvokeRequired)
                    {
                        BeginInvoke((MethodInvoker)AdvanceProgressBar);
                    }
                    else
                    {
                        // On the UI thread the value is left unchanged once the status reaches
                        // Maximum. The posted path in AdvanceProgressBar sets it to Maximum
                        // instead.
                        if ((int)(_progressStatus) < progressBar.Maximum)
                            progressBar.Value = (int)_progressStatus;
                    }

                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
        public void CompleteProgress()
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)FillProgressBar);
                return;
            }
            progressBar.Value = progressBar.Maximum;
        }

        /// <summary>
        /// The bar follows the strip's width. Maximum and the increment are only recomputed by the
        /// next StartProgress or ResetProgress.
        /// </summary>
        void StatusStrip_Resize(object sender, EventArgs e)
        {
            progressBar.Width = statusStrip.Width - 25;
        }

        public bool NextButtonEnabled
        {
            get { return nextButton.Enabled; }
            set { nextButton.Enabled = value; }
        }

        public bool PreviousButtonEnabled
        {
            get { return previousButton.Enabled; }
            set { previousButton.Enabled = value; }
        }

        public bool NextButtonVisible
        {
            get { return nextButton.Visible; }
            set { nextButton.Visible = value; }
        }

        public bool PreviousButtonVisible
        {
            get { return previousButton.Visible; }
            set { previousButton.Visible = value; }
        }

        /// <summary>
        /// Write-only; enables or disables Close and Save together.
        /// </summary>
        public bool ActionButtonsEnabled
        {
            set
            {
                closeButton.Enabled = value;
                saveButton.Enabled = value;
            }
        }

        public bool ProgressBarVisible
        {
            get { return progressBar.Visible; }
            set { progressBar.Visible = value; }
        }

        private void ResetProgressBar()
        {
            progressBar.Maximum = progressBar.Width;
            progressBar.Value = 0;
        }

        private void AdvanceProgressBar()
        {
            if ((int)(_progressStatus) < progressBar.Maximum)
            {
                progressBar.Value = (int)_progressStatus;
            }
            else
            {
                progressBar.Value = progressBar.Maximum;
            }
        }

        private void FillProgressBar()
        {
            progressBar.Value = progressBar.Maximum;
        }

        public string TitleText
        {
            set { titleLabel.Text = value; }
        }

        /// <summary>
        /// Disposes the designer component container only on explicit disposal, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Events
        /// <summary>
        /// The events are private, so these Add/Remove pairs are the only way outside code can
        /// subscribe or unsubscribe.
        /// </summary>
        public void AddLogoImageGetter(ImageProvider handler)
        {
            LogoImageGetter += handler;
        }

        public void RemoveLogoImageGetter(ImageProvider handler)
        {
            LogoImageGetter -= handler;
        }

        public void AddNextImageGetter(ImageProvider handler)
        {
            NextImageGetter += handler;
        }

        public void RemoveNextImageGetter(ImageProvider handler)
        {
            NextImageGetter -= handler;
        }

        public void AddPreviousImageGetter(ImageProvider handler)
        {
            PreviousImageGetter += handler;
        }

        public void RemovePreviousImageGetter(ImageProvider handler)
        {
            PreviousImageGetter -= handler;
        }

        public void AddTitleColorGetter(ColorProvider handler)
        {
            TitleColorGetter += handler;
        }

        public void RemoveTitleColorGetter(ColorProvider handler)
        {
            TitleColorGetter -= handler;
        }

        public void AddNextPageRequested(EventHandler handler)
        {
            NextPageRequested += handler;
        }

        public void RemoveNextPageRequested(EventHandler handler)
        {
            NextPageRequested -= handler;
        }

        public void AddPreviousPageRequested(EventHandler handler)
        {
            PreviousPageRequested += handler;
        }

        public void RemovePreviousPageRequested(EventHandler handler)
        {
            PreviousPageRequested -= handler;
        }

        public void AddCloseRequested(EventHandler handler)
        {
            CloseRequested += handler;
        }

        public void RemoveCloseRequested(EventHandler handler)
        {
            CloseRequested -= handler;
        }

        public void AddSaveSettingsRequested(EventHandler handler)
        {
            SaveSettingsRequested += handler;
        }

        public void RemoveSaveSettingsRequested(EventHandler handler)
        {
            SaveSettingsRequested -= handler;
        }

        public void AddExitRequested(EventHandler handler)
        {
            ExitRequested += handler;
        }

        public void RemoveExitRequested(EventHandler handler)
        {
            ExitRequested -= handler;
        }

        public void AddAboutRequested(EventHandler handler)
        {
            AboutRequested += handler;
        }

        public void RemoveAboutRequested(EventHandler handler)
        {
            AboutRequested -= handler;
        }

        public void AddWindowClosingRequested(FormClosingEventHandler handler)
        {
            WindowClosingRequested += handler;
        }

        public void RemoveWindowClosingRequested(FormClosingEventHandler handler)
        {
            WindowClosingRequested -= handler;
        }
        #endregion

        #region Designer

        /// <summary>
        /// Designer layout. The navigation buttons start disabled, the progress bar starts hidden,
        /// the form starts TopMost, and its texts are later replaced by InitializeTexts.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(MainForm));
            logoPictureBox = new PictureBox();
            mainMenuStrip = new MenuStrip();
            fileMenuItem = new ToolStripMenuItem();
            saveSettingsMenuItem = new ToolStripMenuItem();
            closeWindowMenuItem = new ToolStripMenuItem();
            fileMenuSeparator = new ToolStripSeparator();
            exitMenuItem = new ToolStripMenuItem();
            aboutMenu = new ToolStripMenuItem();
            aboutMenuItem = new ToolStripMenuItem();
            nextButton = new Button();
            previousButton = new Button();
            buttonPanel = new Panel();
            closeButton = new Button();
            saveButton = new Button();
            statusStrip = new StatusStrip();
            titleLabel = new Label();
            progressBar = new ToolStripProgressBar();
            ((ISupportInitialize)logoPictureBox).BeginInit();
            mainMenuStrip.SuspendLayout();
            buttonPanel.SuspendLayout();
            statusStrip.SuspendLayout();
            SuspendLayout();
            // 
            // logoPictureBox
            // 
            logoPictureBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            logoPictureBox.BackColor = Color.White;
            logoPictureBox.InitialImage = null;
            logoPictureBox.Location = new Point(0, 27);
            logoPictureBox.Name = StringResources.Text154();
            logoPictureBox.Padding = new Padding(4);
            logoPictureBox.Size = new Size(650, 44);
            logoPictureBox.TabIndex = 11;
            logoPictureBox.TabStop = false;
            // 
            // mainMenuStrip
            // 
            mainMenuStrip.Items.AddRange(new ToolStripItem[] { fileMenuItem, aboutMenu });
            mainMenuStrip.Location = new Point(0, 0);
            mainMenuStrip.Name = StringResources.Text155();
            mainMenuStrip.Size = new Size(650, 24);
            mainMenuStrip.TabIndex = 12;
            mainMenuStrip.Text = StringResources.Text155();
            // 
            // fileMenuItem
            // 
            fileMenuItem.DropDownItems.AddRange(new ToolStripItem[] { saveSettingsMenuItem, closeWindowMenuItem, fileMenuSeparator, exitMenuItem });
            fileMenuItem.Name = StringResources.Text156();
            fileMenuItem.Size = new Size(37, 20);
            fileMenuItem.Text = StringResources.Text157();
            // 
            // saveSettingsMenuItem
            // 
            saveSettingsMenuItem.Name = StringResources.Text158();
            saveSettingsMenuItem.Size = new Size(177, 22);
            saveSettingsMenuItem.Text = StringResources.Text159();
            saveSettingsMenuItem.Click += SaveSettings_Click;
            // 
            // closeWindowMenuItem
            // 
            closeWindowMenuItem.Name = StringResources.Text160();
            closeWindowMenuItem.Size = new Size(177, 22);
            closeWindowMenuItem.Text = StringResources.Text161();
            closeWindowMenuItem.Click += CloseWindowMenuItem_Click;
            // 
            // fileMenuSeparator
            // 
            fileMenuSeparator.Name = StringResources.Text162();
            fileMenuSeparator.Size = new Size(174, 6);
            // 
            // exitMenuItem
            // 
            exitMenuItem.Name = StringResources.Text163();
            exitMenuItem.Size = new Size(177, 22);
            exitMenuItem.Text = StringResources.Text164();
            exitMenuItem.Click += ExitMenuItem_Click;
            // 
            // aboutMenu
            // 
            aboutMenu.DropDownItems.AddRange(new ToolStripItem[] { aboutMenuItem });
            aboutMenu.Name = StringResources.Text165();
            aboutMenu.Size = new Size(52, 20);
            aboutMenu.Text = StringResources.Text166();
            // 
            // aboutMenuItem
            // 
            aboutMenuItem.Name = StringResources.Text167();
            aboutMenuItem.Size = new Size(113, 22);
            aboutMenuItem.Text = StringResources.Text168();
            aboutMenuItem.Click += AboutMenuItem_Click;
            // 
            // nextButton
            // 
            nextButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            nextButton.Enabled = false;
            nextButton.Location = new Point(612, 422);
            nextButton.Name = StringResources.Text169();
            nextButton.Size = new Size(38, 38);
            nextButton.TabIndex = 37;
            nextButton.UseVisualStyleBackColor = true;
            nextButton.Click += NextButton_Click;
            // 
            // previousButton
            // 
            previousButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            previousButton.Enabled = false;
            previousButton.Location = new Point(0, 422);
            previousButton.Name = StringResources.Text170();
            previousButton.Size = new Size(38, 38);
            previousButton.TabIndex = 38;
            previousButton.UseVisualStyleBackColor = true;
            previousButton.Click += PreviousButton_Click;
            // 
            // buttonPanel
            // 
            buttonPanel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            buttonPanel.BorderStyle = BorderStyle.FixedSingle;
            buttonPanel.Controls.Add(closeButton);
            buttonPanel.Controls.Add(saveButton);
            buttonPanel.Location = new Point(0, 460);
            buttonPanel.Name = StringResources.Text101();
            buttonPanel.Size = new Size(650, 36);
            buttonPanel.TabIndex = 36;
            // 
            // closeButton
            // 
            closeButton.Anchor = AnchorStyles.Right;
            closeButton.Location = new Point(529, 1);
            closeButton.Name = StringResources.Text19();
            closeButton.Size = new Size(115, 32);
            closeButton.TabIndex = 1;
            closeButton.Text = StringResources.Text32();
            closeButton.UseVisualStyleBackColor = true;
            closeButton.Click += CloseButton_Click;
            // 
            // saveButton
            // 
            saveButton.Anchor = AnchorStyles.Right;
            saveButton.BackColor = SystemColors.Control;
            saveButton.Location = new Point(351, 1);
            saveButton.Name = StringResources.Text171();
            saveButton.Size = new Size(172, 32);
            saveButton.TabIndex = 0;
            saveButton.Text = StringResources.Text159();
            saveButton.UseVisualStyleBackColor = true;
            saveButton.Click += SaveSettings_Click;
            // 
            // statusStrip
            // 
            statusStrip.Items.AddRange(new ToolStripItem[] { progressBar });
            statusStrip.Location = new Point(0, 496);
            statusStrip.Name = StringResources.Text172();
            statusStrip.Size = new Size(650, 22);
            statusStrip.TabIndex = 35;
            statusStrip.Text = StringResources.Text172();
            statusStrip.Resize += StatusStrip_Resize;
            // 
            // titleLabel
            // 
            titleLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            titleLabel.BackColor = Color.White;
            titleLabel.Font = new Font(StringResources.Text173(), 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            titleLabel.ForeColor = Color.MediumTurquoise;
            titleLabel.Location = new Point(184, 30);
            titleLabel.Name = StringResources.Text174();
            titleLabel.Size = new Size(463, 32);
            titleLabel.TabIndex = 39;
            titleLabel.Text = StringResources.Text175();
            titleLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // progressBar
            // 
            progressBar.AutoSize = false;
            progressBar.Name = StringResources.Text176();
            progressBar.Size = new Size(600, 16);
            progressBar.Step = 1;
            progressBar.Visible = false;
            // 
            // MainForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(650, 518);
            Controls.Add(titleLabel);
            Controls.Add(nextButton);
            Controls.Add(previousButton);
            Controls.Add(buttonPanel);
            Controls.Add(statusStrip);
            Controls.Add(logoPictureBox);
            Controls.Add(mainMenuStrip);
            Icon = (Icon)resources.GetObject(StringResources.Text177());
            KeyPreview = true;
            MainMenuStrip = mainMenuStrip;
            MinimumSize = new Size(666, 556);
            Name = StringResources.Text178();
            StartPosition = FormStartPosition.CenterScreen;
            Text = StringResources.Text179();
            TopMost = true;
            FormClosing += MainForm_FormClosing;
            Load += MainForm_Load;
            KeyDown += MainForm_KeyDown;
            ((ISupportInitialize)logoPictureBox).EndInit();
            mainMenuStrip.ResumeLayout(false);
            mainMenuStrip.PerformLayout();
            buttonPanel.ResumeLayout(false);
            statusStrip.ResumeLayout(false);
            statusStrip.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        #region Vars

        static readonly ILog _log = LogManager.GetLogger(StringResources.Text180());
        /// <summary>
        /// Stored only for the debug log written in StartProgress.
        /// </summary>
        int _progressRefresh = 0;
        /// <summary>
        /// Fractional bar position in pixels, accumulated by AdvanceProgress and reset by
        /// StartProgress.
        /// </summary>
        double _progressStatus = 0;
        /// <summary>
        /// Pixels added per AdvanceProgress call, computed in StartProgress.
        /// </summary>
        double _progressIncrement = 0;
        event ImageProvider LogoImageGetter;
        event ImageProvider NextImageGetter;
        event ImageProvider PreviousImageGetter;
        event ColorProvider TitleColorGetter;
        event EventHandler NextPageRequested;
        event EventHandler PreviousPageRequested;
        event EventHandler CloseRequested;
        event EventHandler SaveSettingsRequested;
        event EventHandler ExitRequested;
        event EventHandler AboutRequested;
        event FormClosingEventHandler WindowClosingRequested;
        IContainer components;
        PictureBox logoPictureBox;
        MenuStrip mainMenuStrip;
        ToolStripMenuItem fileMenuItem;
        Button nextButton;
        Button previousButton;
        Panel buttonPanel;
        Button closeButton;
        Button saveButton;
        StatusStrip statusStrip;
        ToolStripMenuItem saveSettingsMenuItem;
        ToolStripSeparator fileMenuSeparator;
        ToolStripMenuItem exitMenuItem;
        ToolStripMenuItem aboutMenu;
        ToolStripMenuItem aboutMenuItem;
        ToolStripMenuItem closeWindowMenuItem;
        Label titleLabel;
        ToolStripProgressBar progressBar;
        #endregion
    }
}
