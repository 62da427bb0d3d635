using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Localization;

namespace App.MailSettings
{
	public class ServiceControlPanel : UserControl
	{
		private EventHandler startStopRequested;

		private IContainer components;

		private EventHandler webAppOpened;

		private Panel mainPanel;

		private GroupBox statusGroupBox;

		private PictureBox statusPictureBox;

		private Label statusLabel;

		private Label titleLabel;

		private Button startStopButton;

		private GroupBox linkGroupBox;

		private Label linkLabel;

		private PictureBox webAppPictureBox;

		private PictureBox webServerPictureBox;

		private EventHandler webServerOpened;

		private CheckBox delayedStartCheckBox;

		private ContextMenuStrip linkContextMenu;

		private ToolStripMenuItem copyMenuItem;

		private Image stoppedImage;

		private Image runningImage;

		public void AddStartStopRequested(EventHandler handler)
		{
			EventHandler eventHandler = startStopRequested;
			EventHandler eventHandler2;
			do
			{
				eventHandler2 = eventHandler;
				EventHandler value = (EventHandler)Delegate.Combine(eventHandler2, handler);
				eventHandler = Interlocked.CompareExchange(ref startStopRequested, value, eventHandler2);
			}
			while ((object)eventHandler != eventHandler2);
		}

		public void RemoveStartStopRequested(EventHandler handler)
		{
			EventHandler eventHandler = startStopRequested;
			EventHandler eventHandler2;
			do
			{
				eventHandler2 = eventHandler;
				EventHandler value = (EventHandler)Delegate.Remove(eventHandler2, handler);
				eventHandler = Interlocked.CompareExchange(ref startStopRequested, value, eventHandler2);
			}
			while ((object)eventHandler != eventHandler2);
		}

		public void AddWebAppOpened(EventHandler handler)
		{
			EventHandler eventHandler = webAppOpened;
			EventHandler eventHandler2;
			do
			{
				eventHandler2 = eventHandler;
				EventHandler value = (EventHandler)Delegate.Combine(eventHandler2, handler);
				eventHandler = Interlocked.CompareExchange(ref webAppOpened, value, eventHandler2);
			}
			while ((object)eventHandler != eventHandler2);
		}

		public void RemoveWebAppOpened(EventHandler handler)
		{
			EventHandler eventHandler = webAppOpened;
			EventHandler eventHandler2;
			do
			{
				eventHandler2 = eventHandler;
				EventHandler value = (EventHandler)Delegate.Remove(eventHandler2, handler);
				eventHandler = Interlocked.CompareExchange(ref webAppOpened, value, eventHandler2);
			}
			while ((object)eventHandler != eventHandler2);
		}

		public void AddWebServerOpened(EventHandler handler)
		{
			EventHandler eventHandler = webServerOpened;
			EventHandler eventHandler2;
			do
			{
				eventHandler2 = eventHandler;
				EventHandler value = (EventHandler)Delegate.Combine(eventHandler2, handler);
				eventHandler = Interlocked.CompareExchange(ref webServerOpened, value, eventHandler2);
			}
			while ((object)eventHandler != eventHandler2);
		}

		public void RemoveWebServerOpened(EventHandler handler)
		{
			EventHandler eventHandler = webServerOpened;
			EventHandler eventHandler2;
			do
			{
				eventHandler2 = eventHandler;
				EventHandler value = (EventHandler)Delegate.Remove(eventHandler2, handler);
				eventHandler = Interlocked.CompareExchange(ref webServerOpened, value, eventHandler2);
			}
			while ((object)eventHandler != eventHandler2);
		}

		public void SetLinkText(string text)
		{
			if (!string.IsNullOrEmpty(text))
			{
				linkLabel.Text = text;
				linkGroupBox.Visible = true;
			}
			else
			{
				linkGroupBox.Visible = false;
			}
		}

		public void SetWebServerVisible(bool visible)
		{
			webServerPictureBox.Visible = visible;
		}

		public bool IsWebServerVisible()
		{
			if (webServerPictureBox != null)
			{
				return webServerPictureBox.Visible;
			}
			return false;
		}

		public void SetWebAppIcon(Image image)
		{
			if (image != null)
			{
				webAppPictureBox.Image = image;
			}
		}

		public bool IsDelayedStartChecked()
		{
			return delayedStartCheckBox.Checked;
		}

		public void SetDelayedStart(bool value)
		{
			delayedStartCheckBox.Checked = value;
		}

		public Image GetStoppedImage()
		{
			return stoppedImage;
		}

		public void SetStoppedImage(Image image)
		{
			stoppedImage = image;
		}

		public Image GetRunningImage()
		{
			return runningImage;
		}

		public void SetRunningImage(Image image)
		{
			runningImage = image;
		}

		public void SetStartStopText(string text)
		{
			startStopButton.Text = text;
		}

		public void SetStatusText(string text)
		{
			statusLabel.Text = text;
		}

		public void SetRunningState(bool running)
		{
			statusPictureBox.Image = (running ? GetRunningImage() : GetStoppedImage());
		}

		public ServiceControlPanel(ToolTip toolTip)
		{
			InitializeComponent();
			SetLinkText(null);
			webAppPictureBox.Image = Net2MgrBase.Properties.Resources.Active;
			ApplyLocalization(toolTip);
		}

		private void ApplyLocalization(ToolTip toolTip)
		{
			toolTip.SetToolTip(startStopButton, Net2MgrBase.Resources.Generic_lang.startStopService);
			toolTip.SetToolTip(webAppPictureBox, Net2MgrBase.Resources.Generic_lang.openWebApp);
			toolTip.SetToolTip(linkLabel, Net2MgrBase.Resources.Generic_lang.openWebApp);
			toolTip.SetToolTip(webServerPictureBox, Net2MgrBase.Resources.Generic_lang.startLORDATORWebServerMgr);
			toolTip.SetToolTip(delayedStartCheckBox, Net2MgrBase.Resources.Generic_lang.ttDelayedStart);
			statusGroupBox.Text = Net2MgrBase.Resources.Generic_lang.serviceStatus;
			linkGroupBox.Text = Net2MgrBase.Resources.Generic_lang.linkToWebApp;
			statusLabel.Text = Net2MgrBase.Resources.Generic_lang.unknown;
			titleLabel.Text = Net2MgrBase.Resources.Generic_lang.serviceControl;
			startStopButton.Text = Net2MgrBase.Resources.Generic_lang.startService;
			delayedStartCheckBox.Text = Net2MgrBase.Resources.Generic_lang.useDelayedStart;
			copyMenuItem.Text = Net2MgrBase.Resources.Generic_lang.copyToClipboard;
		}

		private void OnStartStopClicked(object sender, EventArgs e)
		{
			(sender as Button).BackColor = Color.LightGreen;
			try
			{
				Application.DoEvents();
				using (new global::A.SmtpScope())
				{
					this.startStopRequested?.Invoke(sender, e);
				}
			}
			finally
			{
				(sender as Button).BackColor = SystemColors.Control;
				(sender as Button).UseVisualStyleBackColor = true;
			}
		}

		private void OnWebAppClicked(object sender, EventArgs e)
		{
			this.webAppOpened?.Invoke(sender, e);
		}

		private void OnWebServerClicked(object sender, EventArgs e)
		{
			this.webServerOpened.Invoke(sender, e);
		}

		private void OnCopyLinkClicked(object sender, EventArgs e)
		{
			Clipboard.SetText(linkLabel.Text);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ServiceControlPanel));
			mainPanel = new Panel();
			delayedStartCheckBox = new CheckBox();
			webServerPictureBox = new PictureBox();
			linkGroupBox = new GroupBox();
			linkLabel = new Label();
			webAppPictureBox = new PictureBox();
			statusGroupBox = new GroupBox();
			statusPictureBox = new PictureBox();
			statusLabel = new Label();
			titleLabel = new Label();
			startStopButton = new Button();
			linkContextMenu = new ContextMenuStrip(components);
			copyMenuItem = new ToolStripMenuItem();
			mainPanel.SuspendLayout();
			((ISupportInitialize)webServerPictureBox).BeginInit();
			linkGroupBox.SuspendLayout();
			((ISupportInitialize)webAppPictureBox).BeginInit();
			statusGroupBox.SuspendLayout();
			((ISupportInitialize)statusPictureBox).BeginInit();
			linkContextMenu.SuspendLayout();
			SuspendLayout();
			mainPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			mainPanel.Controls.Add(delayedStartCheckBox);
			mainPanel.Controls.Add(webServerPictureBox);
			mainPanel.Controls.Add(linkGroupBox);
			mainPanel.Controls.Add(statusGroupBox);
			mainPanel.Controls.Add(titleLabel);
			mainPanel.Controls.Add(startStopButton);
			mainPanel.Font = new Font(StringResources.Text25(), 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			mainPanel.Location = new Point(0, 0);
			mainPanel.Name = StringResources.Text182();
			mainPanel.Size = new Size(574, 388);
			mainPanel.TabIndex = 11;
			delayedStartCheckBox.Anchor = AnchorStyles.Top;
			delayedStartCheckBox.AutoSize = true;
			delayedStartCheckBox.Location = new Point(29, 248);
			delayedStartCheckBox.Name = StringResources.Text278();
			delayedStartCheckBox.Size = new Size(142, 23);
			delayedStartCheckBox.TabIndex = 40;
			delayedStartCheckBox.Text = StringResources.Text279();
			delayedStartCheckBox.UseVisualStyleBackColor = true;
			webServerPictureBox.Anchor = AnchorStyles.Top;
			webServerPictureBox.Cursor = Cursors.Hand;
			webServerPictureBox.Image = Net2MgrBase.Properties.Resources.intoaccesswebserver_32x32;
			webServerPictureBox.Location = new Point(505, 288);
			webServerPictureBox.Name = StringResources.Text280();
			webServerPictureBox.Size = new Size(32, 32);
			webServerPictureBox.TabIndex = 39;
			webServerPictureBox.TabStop = false;
			webServerPictureBox.Click += new EventHandler(OnWebServerClicked);
			linkGroupBox.Anchor = AnchorStyles.Top;
			linkGroupBox.Controls.Add(linkLabel);
			linkGroupBox.Controls.Add(webAppPictureBox);
			linkGroupBox.Location = new Point(19, 163);
			linkGroupBox.Name = StringResources.Text281();
			linkGroupBox.Size = new Size(537, 70);
			linkGroupBox.TabIndex = 38;
			linkGroupBox.TabStop = false;
			linkGroupBox.Text = StringResources.Text282();
			linkLabel.Anchor = AnchorStyles.Top;
			linkLabel.ContextMenuStrip = linkContextMenu;
			linkLabel.Cursor = Cursors.Hand;
			linkLabel.Location = new Point(61, 31);
			linkLabel.Name = StringResources.Text283();
			linkLabel.Size = new Size(413, 19);
			linkLabel.TabIndex = 39;
			linkLabel.Text = StringResources.Text284();
			linkLabel.TextAlign = ContentAlignment.MiddleCenter;
			linkLabel.Click += new EventHandler(OnWebAppClicked);
			webAppPictureBox.Anchor = AnchorStyles.Top;
			webAppPictureBox.Cursor = Cursors.Hand;
			webAppPictureBox.Image = (Image)componentResourceManager.GetObject(StringResources.Text285());
			webAppPictureBox.InitialImage = null;
			webAppPictureBox.Location = new Point(480, 15);
			webAppPictureBox.Name = StringResources.Text286();
			webAppPictureBox.Size = new Size(48, 48);
			webAppPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
			webAppPictureBox.TabIndex = 38;
			webAppPictureBox.TabStop = false;
			webAppPictureBox.Click += new EventHandler(OnWebAppClicked);
			statusGroupBox.Anchor = AnchorStyles.Top;
			statusGroupBox.Controls.Add(statusPictureBox);
			statusGroupBox.Controls.Add(statusLabel);
			statusGroupBox.Location = new Point(19, 82);
			statusGroupBox.Name = StringResources.Text287();
			statusGroupBox.Size = new Size(537, 72);
			statusGroupBox.TabIndex = 34;
			statusGroupBox.TabStop = false;
			statusGroupBox.Text = StringResources.Text288();
			statusPictureBox.Location = new Point(479, 18);
			statusPictureBox.Name = StringResources.Text289();
			statusPictureBox.Size = new Size(48, 48);
			statusPictureBox.TabIndex = 34;
			statusPictureBox.TabStop = false;
			statusLabel.Anchor = AnchorStyles.Top;
			statusLabel.Font = new Font(StringResources.Text25(), 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			statusLabel.Location = new Point(6, 29);
			statusLabel.Name = StringResources.Text290();
			statusLabel.Size = new Size(522, 26);
			statusLabel.TabIndex = 33;
			statusLabel.Text = StringResources.Text291();
			statusLabel.TextAlign = ContentAlignment.MiddleCenter;
			titleLabel.AutoSize = true;
			titleLabel.Font = new Font(StringResources.Text25(), 26.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			titleLabel.Location = new Point(12, 4);
			titleLabel.Name = StringResources.Text142();
			titleLabel.Size = new Size(231, 42);
			titleLabel.TabIndex = 32;
			titleLabel.Text = StringResources.Text292();
			startStopButton.Anchor = AnchorStyles.Top;
			startStopButton.Font = new Font(StringResources.Text25(), 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			startStopButton.Location = new Point(215, 288);
			startStopButton.Name = StringResources.Text293();
			startStopButton.Size = new Size(163, 32);
			startStopButton.TabIndex = 31;
			startStopButton.Text = StringResources.Text294();
			startStopButton.UseVisualStyleBackColor = true;
			startStopButton.Click += new EventHandler(OnStartStopClicked);
			linkContextMenu.Items.AddRange(new ToolStripItem[1]
			{
				copyMenuItem
			});
			linkContextMenu.Name = StringResources.Text274();
			linkContextMenu.Size = new Size(170, 26);
			copyMenuItem.Name = StringResources.Text275();
			copyMenuItem.Size = new Size(169, 22);
			copyMenuItem.Text = StringResources.Text276();
			copyMenuItem.Click += new EventHandler(OnCopyLinkClicked);
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(mainPanel);
			Name = StringResources.Text295();
			Size = new Size(574, 388);
			mainPanel.ResumeLayout(false);
			mainPanel.PerformLayout();
			((ISupportInitialize)webServerPictureBox).EndInit();
			linkGroupBox.ResumeLayout(false);
			((ISupportInitialize)webAppPictureBox).EndInit();
			statusGroupBox.ResumeLayout(false);
			((ISupportInitialize)statusPictureBox).EndInit();
			linkContextMenu.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
	public class CleanupProgressForm : Form
	{
		protected Panel contentPanel;

		protected PictureBox mailIcon;

		protected Label rightLabel;

		protected Label appVersionLabel;

		protected Label appVersionCaptionLabel;

		protected Button closeButton;

		protected Label messageLabel;

		protected Label titleLabel;

		protected Label websiteLinkLabel;

		protected PictureBox bannerPictureBox;

		protected Label serviceVersionLabel;

		protected Label serviceVersionCaptionLabel;

		protected ProgressBar progressBar;

		private IContainer components;

		private string titleText;

		public string GetTitleText()
		{
			return titleText;
		}

		public void SetTitleText(string text)
		{
			titleText = text;
		}

		public void SetMessageVisible(bool visible)
		{
			messageLabel.Visible = visible;
		}

		public void SetProgressMode(bool closable)
		{
			closeButton.Visible = closable;
			progressBar.Visible = !closable;
		}

		public void SetAppVersion(string version)
		{
			appVersionLabel.Text = version;
		}

		public void SetServiceVersion(string version)
		{
			serviceVersionLabel.Text = version;
		}

		public CleanupProgressForm()
		{
			contentPanel = new Panel();
			contentPanel.SuspendLayout();
			SuspendLayout();
			InitializeMainControls();
			InitializeBanner();
			contentPanel.ResumeLayout(false);
			contentPanel.PerformLayout();
			((ISupportInitialize)mailIcon).EndInit();
			((ISupportInitialize)bannerPictureBox).EndInit();
			ResumeLayout(false);
			ApplyLocalization();
		}

		protected virtual void InitializeBanner()
		{
			websiteLinkLabel = new Label();
			websiteLinkLabel.AutoSize = true;
			websiteLinkLabel.Cursor = Cursors.Hand;
			websiteLinkLabel.Font = new Font(StringResources.Text25(), 15.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			websiteLinkLabel.ForeColor = Color.Gray;
			websiteLinkLabel.Location = new Point(241, 229);
			websiteLinkLabel.Name = StringResources.Text283();
			websiteLinkLabel.Size = new Size(191, 26);
			websiteLinkLabel.TabIndex = 13;
			websiteLinkLabel.Text = StringResources.Text296();
			websiteLinkLabel.Click += new EventHandler(OnWebsiteLinkClicked);
			bannerPictureBox = new PictureBox();
			((ISupportInitialize)bannerPictureBox).BeginInit();
			bannerPictureBox.Image = Net2MgrBase.Properties.Resources.IntoAccess_342x117;
			bannerPictureBox.Location = new Point(164, 10);
			bannerPictureBox.Name = StringResources.Text297();
			bannerPictureBox.Size = new Size(342, 117);
			bannerPictureBox.TabIndex = 11;
			bannerPictureBox.TabStop = false;
			contentPanel.Controls.Add(websiteLinkLabel);
			contentPanel.Controls.Add(bannerPictureBox);
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(CleanupProgressForm));
			Icon = (Icon)componentResourceManager.GetObject(StringResources.Text298());
			components = new Container();
			new ToolTip(components).SetToolTip(mailIcon, StringResources.Text299());
			new ToolTip(components).SetToolTip(websiteLinkLabel, StringResources.Text300());
		}

		protected virtual void InitializeMainControls()
		{
			progressBar = new ProgressBar();
			serviceVersionLabel = new Label();
			serviceVersionCaptionLabel = new Label();
			mailIcon = new PictureBox();
			rightLabel = new Label();
			appVersionLabel = new Label();
			appVersionCaptionLabel = new Label();
			closeButton = new Button();
			messageLabel = new Label();
			titleLabel = new Label();
			((ISupportInitialize)mailIcon).BeginInit();
			contentPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			contentPanel.BackColor = Color.White;
			contentPanel.Controls.Add(progressBar);
			contentPanel.Controls.Add(serviceVersionLabel);
			contentPanel.Controls.Add(serviceVersionCaptionLabel);
			contentPanel.Controls.Add(mailIcon);
			contentPanel.Controls.Add(rightLabel);
			contentPanel.Controls.Add(appVersionLabel);
			contentPanel.Controls.Add(appVersionCaptionLabel);
			contentPanel.Controls.Add(closeButton);
			contentPanel.Controls.Add(messageLabel);
			contentPanel.Controls.Add(titleLabel);
			contentPanel.Location = new Point(3, 3);
			contentPanel.Name = StringResources.Text46();
			contentPanel.Size = new Size(674, 310);
			contentPanel.TabIndex = 0;
			progressBar.Location = new Point(237, 149);
			progressBar.Name = StringResources.Text301();
			progressBar.Size = new Size(195, 23);
			progressBar.TabIndex = 24;
			serviceVersionLabel.AutoSize = true;
			serviceVersionLabel.Font = new Font(StringResources.Text25(), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			serviceVersionLabel.ForeColor = Color.Gray;
			serviceVersionLabel.Location = new Point(135, 165);
			serviceVersionLabel.Name = StringResources.Text302();
			serviceVersionLabel.Size = new Size(24, 15);
			serviceVersionLabel.TabIndex = 23;
			serviceVersionLabel.Text = StringResources.Text303();
			serviceVersionCaptionLabel.AutoSize = true;
			serviceVersionCaptionLabel.Font = new Font(StringResources.Text25(), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			serviceVersionCaptionLabel.ForeColor = Color.Gray;
			serviceVersionCaptionLabel.Location = new Point(11, 165);
			serviceVersionCaptionLabel.Name = StringResources.Text304();
			serviceVersionCaptionLabel.Size = new Size(85, 15);
			serviceVersionCaptionLabel.TabIndex = 22;
			serviceVersionCaptionLabel.Text = StringResources.Text305();
			mailIcon.Cursor = Cursors.Hand;
			mailIcon.Image = Net2MgrBase.Properties.Resources.mail1;
			mailIcon.Location = new Point(578, 219);
			mailIcon.Name = StringResources.Text306();
			mailIcon.Size = new Size(48, 44);
			mailIcon.TabIndex = 21;
			mailIcon.TabStop = false;
			mailIcon.Click += new EventHandler(OnMailClicked);
			rightLabel.AutoSize = true;
			rightLabel.Font = new Font(StringResources.Text25(), 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			rightLabel.ForeColor = Color.Gray;
			rightLabel.Location = new Point(539, 133);
			rightLabel.Name = StringResources.Text307();
			rightLabel.Size = new Size(124, 19);
			rightLabel.TabIndex = 18;
			rightLabel.Text = StringResources.Text308();
			appVersionLabel.AutoSize = true;
			appVersionLabel.Font = new Font(StringResources.Text25(), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			appVersionLabel.ForeColor = Color.Gray;
			appVersionLabel.Location = new Point(135, 133);
			appVersionLabel.Name = StringResources.Text57();
			appVersionLabel.Size = new Size(24, 15);
			appVersionLabel.TabIndex = 17;
			appVersionLabel.Text = StringResources.Text303();
			appVersionCaptionLabel.AutoSize = true;
			appVersionCaptionLabel.Font = new Font(StringResources.Text25(), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			appVersionCaptionLabel.ForeColor = Color.Gray;
			appVersionCaptionLabel.Location = new Point(11, 133);
			appVersionCaptionLabel.Name = StringResources.Text309();
			appVersionCaptionLabel.Size = new Size(117, 15);
			appVersionCaptionLabel.TabIndex = 16;
			appVersionCaptionLabel.Text = StringResources.Text310();
			closeButton.Font = new Font(StringResources.Text25(), 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			closeButton.Location = new Point(302, 267);
			closeButton.Name = StringResources.Text19();
			closeButton.Size = new Size(75, 33);
			closeButton.TabIndex = 15;
			closeButton.Text = StringResources.Text32();
			closeButton.UseVisualStyleBackColor = true;
			closeButton.Click += new EventHandler(OnCloseClicked);
			messageLabel.Font = new Font(StringResources.Text25(), 14.25f, FontStyle.Underline, GraphicsUnit.Point, 0);
			messageLabel.ForeColor = Color.Black;
			messageLabel.Location = new Point(21, 267);
			messageLabel.Name = StringResources.Text183();
			messageLabel.Size = new Size(642, 24);
			messageLabel.TabIndex = 12;
			messageLabel.Text = StringResources.Text311();
			messageLabel.TextAlign = ContentAlignment.MiddleCenter;
			titleLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			titleLabel.Font = new Font(StringResources.Text25(), 20.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			titleLabel.ForeColor = Color.Gray;
			titleLabel.Location = new Point(15, 183);
			titleLabel.Name = StringResources.Text312();
			titleLabel.Size = new Size(648, 33);
			titleLabel.TabIndex = 14;
			titleLabel.Text = StringResources.Text313();
			titleLabel.TextAlign = ContentAlignment.MiddleCenter;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.Gray;
			ClientSize = new Size(680, 316);
			Controls.Add(contentPanel);
			FormBorderStyle = FormBorderStyle.None;
			Name = StringResources.Text314();
			StartPosition = FormStartPosition.CenterScreen;
			Text = StringResources.Text314();
			TopMost = true;
			Load += new EventHandler(OnFormLoad);
		}

		public CleanupProgressForm(string title)
			: this()
		{
			SetTitleText(title);
		}

		public void SetBusyState(bool busy)
		{
			if (busy)
			{
				messageLabel.ForeColor = Color.BlueViolet;
				messageLabel.Text = Net2MgrBase.Resources.Generic_lang.waitForTempClean;
			}
			else
			{
				messageLabel.ForeColor = Color.Black;
				messageLabel.Text = Net2MgrBase.Resources.Generic_lang.rightClickOpenSettings;
			}
			progressBar.Visible = busy;
		}

		public void SetProgressValue(int value)
		{
			progressBar.Value = value;
		}

		protected virtual void ApplyLocalization()
		{
			titleLabel.Text = Net2MgrBase.Resources.Generic_lang.settingsManager;
			messageLabel.Text = Net2MgrBase.Resources.Generic_lang.rightClickOpenSettings;
			closeButton.Text = Net2MgrBase.Resources.Generic_lang.close;
			appVersionCaptionLabel.Text = Net2MgrBase.Resources.Generic_lang.appVersion;
			serviceVersionCaptionLabel.Text = Net2MgrBase.Resources.Generic_lang.serviceVersion;
		}

		private void OnFormLoad(object sender, EventArgs e)
		{
			titleLabel.Text = GetTitleText();
			titleLabel.Left = (Width - titleLabel.Width) / 2;
		}

		private void OnCloseClicked(object sender, EventArgs e)
		{
			Close();
		}

		protected virtual void OnWebsiteLinkClicked(object sender, EventArgs e)
		{
			System.Diagnostics.Process.Start(StringResources.Text315());
		}

		protected virtual void OnMailClicked(object sender, EventArgs e)
		{
			System.Diagnostics.Process.Start(StringResources.Text316());
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
