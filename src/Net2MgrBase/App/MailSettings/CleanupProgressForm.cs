using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Localization;

namespace App.MailSettings
{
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
