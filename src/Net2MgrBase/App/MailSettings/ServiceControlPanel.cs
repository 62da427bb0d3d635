/*
 * A WinForms user control that shows a service's status, a start/stop button, a delayed-start
 * checkbox, a link to a web app with a copy menu, and a web-server icon. The host pushes texts,
 * images and visibility in through the setter methods and subscribes to three events through the
 * Add/Remove methods. Clicks on the inner controls raise those events. The constructor builds the
 * controls, hides the link group and applies localized texts and tooltips. SetRunningState only
 * shows an image once the host has stored the running and stopped images.
 */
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
		/// <summary>
		/// Handlers run when the start/stop button is clicked; they are added and removed only
		/// through the lock-free methods below.
		/// </summary>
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

		/// <summary>
		/// Adds a handler without a lock: it reads the current delegate, builds a combined one, and
		/// swaps it in only if the field is still unchanged. If another thread changed the field in
		/// between, the loop retries with the newer value.
		/// </summary>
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

		/// <summary>
		/// Same retry loop as adding, but with Delegate.Remove; removing a handler that was never
		/// added leaves the list as it was.
		/// </summary>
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

		/// <summary>
		/// Null or empty text hides the whole link group instead of showing an empty label; the
		/// constructor calls this with null so the group starts hidden.
		/// </summary>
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

		/// <summary>
		/// Returns false if the picture box has not been created.
		/// </summary>
		public bool IsWebServerVisible()
		{
			if (webServerPictureBox != null)
			{
				return webServerPictureBox.Visible;
			}
			return false;
		}

		/// <summary>
		/// A null image is ignored, so the current icon stays.
		/// </summary>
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

		/// <summary>
		/// Uses whichever of the two stored images matches; if that one was never set, the picture
		/// box gets null and shows no image.
		/// </summary>
		public void SetRunningState(bool running)
		{
			statusPictureBox.Image = (running ? GetRunningImage() : GetStoppedImage());
		}

		/// <summary>
		/// InitializeComponent must run first because every later step uses its controls;
		/// localization then replaces the designer's placeholder texts. The tooltip component is
		/// supplied by the caller.
		/// </summary>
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

		/// <summary>
		/// The button turns green and pending messages are pumped so the color is painted before
		/// the handlers run synchronously under a wait cursor. The finally block restores the
		/// default look even if a handler throws.
		/// </summary>
		private void OnStartStopClicked(object sender, EventArgs e)
		{
			(sender as Button).BackColor = Color.LightGreen;
			try
			{
				Application.DoEvents();
				using (new global::A.WaitCursor())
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

		/// <summary>
		/// Copies the label's current text, which is the last non-empty value given to SetLinkText.
		/// </summary>
		private void OnCopyLinkClicked(object sender, EventArgs e)
		{
			Clipboard.SetText(linkLabel.Text);
		}

		/// <summary>
		/// The components container owns the link context menu, so disposing it releases that menu
		/// as well.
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
		/// Designer-style setup: layout is suspended while the controls are built, positioned and
		/// wired to the click handlers, then resumed once at the end. Sizes and locations are
		/// pixels at a 6x13 font scaling base.
		/// </summary>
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
}
