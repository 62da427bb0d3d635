/*
 * Builds a user control where the user enters a host, a user name and a password for a connection,
 * and reports their actions to the host form through four add/remove event pairs. The control does
 * no connecting itself. The host form subscribes to the events, does the connection work, and then
 * drives the UI through the SetXxxState methods and StatusMessage. The three text boxes share one
 * snapshot field: it is taken when a box gains focus and compared when the box loses focus, so the
 * change events fire only when the text was really edited.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Net2Base.Generic;
using Dialogs;
using Localization;

namespace App.MailSettings
{
    public class ConnectionSettingsControl : UserControl
    {
        /// <summary>
        /// Each field holds a combined delegate list. It is null until the first handler is added,
        /// so every raise site checks for null first.
        /// </summary>
        private EventHandler connectRequested;
        private EventHandler authenticateRequested;
        private EventHandler credentialsChanged;
        private EventHandler passwordFocusLost;
        private Image disconnectedImage;
        private Image connectingImage;
        private Image connectedImage;
        private Image errorImage;
        private IContainer components;
        private Panel mainPanel;
        private Label titleLabel;
        private GroupBox connectionGroupBox;
        private Button authenticateButton;
        private Button connectButton;
        private Label userNameLabel;
        private TextBox hostTextBox;
        private TextBox passwordTextBox;
        private Label passwordLabel;
        private Label hostLabel;
        private PictureBox statusPictureBox;
        private Label statusLabel;
        private TextBox userNameTextBox;
        private CheckBox selfSignedCheckBox;
        private PictureBox warningPictureBox;
        /// <summary>
        /// Text of the most recently focused text box, captured on Enter. Until any box gains focus
        /// it holds the initial resource string.
        /// </summary>
        private string enteredText = StringResources.Text24();

        /// <summary>
        /// Delegate.Combine appends the handler. Adding the same handler twice makes it run twice
        /// on each raise.
        /// </summary>
        public void AddConnectRequested(EventHandler handler)
        {
            connectRequested = (EventHandler)Delegate.Combine(connectRequested, handler);
        }

        /// <summary>
        /// Delegate.Remove drops the last matching entry. Removing a handler that was never added
        /// leaves the list unchanged.
        /// </summary>
        public void RemoveConnectRequested(EventHandler handler)
        {
            connectRequested = (EventHandler)Delegate.Remove(connectRequested, handler);
        }

        public void AddAuthenticateRequested(EventHandler handler)
        {
            authenticateRequested = (EventHandler)Delegate.Combine(authenticateRequested, handler);
        }

        public void RemoveAuthenticateRequested(EventHandler handler)
        {
            authenticateRequested = (EventHandler)Delegate.Remove(authenticateRequested, handler);
        }

        public void AddCredentialsChanged(EventHandler handler)
        {
            credentialsChanged = (EventHandler)Delegate.Combine(credentialsChanged, handler);
        }

        public void RemoveCredentialsChanged(EventHandler handler)
        {
            credentialsChanged = (EventHandler)Delegate.Remove(credentialsChanged, handler);
        }

        public void AddPasswordFocusLost(EventHandler handler)
        {
            passwordFocusLost = (EventHandler)Delegate.Combine(passwordFocusLost, handler);
        }

        public void RemovePasswordFocusLost(EventHandler handler)
        {
            passwordFocusLost = (EventHandler)Delegate.Remove(passwordFocusLost, handler);
        }

        /// <summary>
        /// The host form supplies these images. Until a SetXxxState method runs, the picture box
        /// keeps the designer's built-in disconnected image. After that, an unset property shows an
        /// empty picture box.
        /// </summary>
        public Image DisconnectedImage
        {
            get { return disconnectedImage; }
            set { disconnectedImage = value; }
        }

        public Image ConnectingImage
        {
            get { return connectingImage; }
            set { connectingImage = value; }
        }

        public Image ConnectedImage
        {
            get { return connectedImage; }
            set { connectedImage = value; }
        }

        public Image ErrorImage
        {
            get { return errorImage; }
            set { errorImage = value; }
        }

        /// <summary>
        /// Codes are 0 for disconnected, 1 for connecting, 2 for connected and 3 for error. Any
        /// other value leaves the current image in place.
        /// </summary>
        private void SetStatusImage(int state)
        {
            switch (state)
            {
                case 0:
                    statusPictureBox.Image = DisconnectedImage;
                    break;
                case 1:
                    statusPictureBox.Image = ConnectingImage;
                    break;
                case 2:
                    statusPictureBox.Image = ConnectedImage;
                    break;
                case 3:
                    statusPictureBox.Image = ErrorImage;
                    break;
            }
        }

        public string Host
        {
            get { return hostTextBox.Text; }
            set { hostTextBox.Text = value; }
        }

        public bool AllowSelfSignedCert
        {
            get { return selfSignedCheckBox.Checked; }
            set { selfSignedCheckBox.Checked = value; }
        }

        public string Password
        {
            get { return passwordTextBox.Text; }
            set { passwordTextBox.Text = value; }
        }

        /// <summary>
        /// Write-only: the status text is shown in the red label and cannot be read back through
        /// this control.
        /// </summary>
        public string StatusMessage
        {
            set { statusLabel.Text = value; }
        }

        public string UserName
        {
            get { return userNameTextBox.Text; }
            set { userNameTextBox.Text = value; }
        }

        /// <summary>
        /// InitializeComponent must run first because it creates every control used below. Setting
        /// MaxLength afterwards overrides the designer's value of 10000. The explicit warning
        /// update is needed because the designer never assigns the user name text, so TextChanged
        /// does not fire during construction.
        /// </summary>
        public ConnectionSettingsControl(ToolTip toolTip)
        {
            InitializeComponent();
            passwordTextBox.MaxLength = ConfigOptions.MaxPasswordLength;
            ApplyTexts(toolTip);
            UpdateWarningVisibility();
        }

        /// <summary>
        /// Replaces the designer texts with localized ones and registers tooltips on the caller's
        /// ToolTip. The caller's ToolTip is not added to components, so this control does not
        /// dispose it.
        /// </summary>
        private void ApplyTexts(ToolTip toolTip)
        {
            connectionGroupBox.Text = Net2MgrBase.Resources.Generic_lang.connectionParameters;
            authenticateButton.Text = Net2MgrBase.Resources.Generic_lang.authenticate;
            connectButton.Text = Net2MgrBase.Resources.Generic_lang.connect;
            userNameLabel.Text = Net2MgrBase.Resources.Generic_lang.userName;
            passwordLabel.Text = Net2MgrBase.Resources.Generic_lang.password;
            hostLabel.Text = Net2MgrBase.Resources.Generic_lang.ipNet2Host;
            titleLabel.Text = Net2MgrBase.Resources.Generic_lang.paxtonNet2Connection;
            selfSignedCheckBox.Text = Net2MgrBase.Resources.Generic_lang.allowSelfSignedCert;
            toolTip.SetToolTip(connectButton, Net2MgrBase.Resources.Generic_lang.connectToNet2);
            toolTip.SetToolTip(hostTextBox, Net2MgrBase.Resources.Generic_lang.setNet2Host);
            toolTip.SetToolTip(selfSignedCheckBox, Net2MgrBase.Resources.Generic_lang.ttAllowSelfSignedCert);
            toolTip.SetToolTip(passwordTextBox, Net2MgrBase.Resources.Generic_lang.setNet2Password);
            toolTip.SetToolTip(authenticateButton, Net2MgrBase.Resources.Generic_lang.signUpToNet2);
        }

        /// <summary>
        /// Passes the button through as sender, whereas the focus-lost handlers pass the control
        /// itself.
        /// </summary>
        private void OnConnectClick(object sender, EventArgs e)
        {
            this.connectRequested?.Invoke(sender, e);
        }

        private void OnAuthenticateClick(object sender, EventArgs e)
        {
            this.authenticateRequested?.Invoke(sender, e);
        }

        /// <summary>
        /// Connected and connecting unlock the same inputs and differ only in the image.
        /// </summary>
        public void SetConnectedState()
        {
            userNameTextBox.Enabled = true;
            passwordTextBox.Enabled = true;
            authenticateButton.Enabled = true;
            SetStatusImage(2);
        }

        public void SetConnectingState()
        {
            userNameTextBox.Enabled = true;
            passwordTextBox.Enabled = true;
            authenticateButton.Enabled = true;
            SetStatusImage(1);
        }

        /// <summary>
        /// Changes only the image. The enabled state of the inputs stays as the previous state left
        /// it.
        /// </summary>
        public void SetErrorState()
        {
            SetStatusImage(3);
        }

        public void SetDisconnectedState()
        {
            authenticateButton.Enabled = false;
            userNameTextBox.Enabled = false;
            passwordTextBox.Enabled = false;
            SetStatusImage(0);
        }

        /// <summary>
        /// Fires only when the host text differs from the Enter snapshot. For example, entering
        /// with "x" and leaving with "x" raises nothing, while leaving with "y" raises the event.
        /// </summary>
        private void OnHostLeave(object sender, EventArgs e)
        {
            if (credentialsChanged != null && !enteredText.Equals(((TextBox)sender).Text))
            {
                credentialsChanged(this, e);
            }
        }

        /// <summary>
        /// All three text boxes write to this one field. Focus moving from one box to another
        /// refreshes the snapshot before the next comparison.
        /// </summary>
        private void OnTextBoxEnter(object sender, EventArgs e)
        {
            if (sender is TextBox)
            {
                enteredText = ((TextBox)sender).Text;
            }
        }

        /// <summary>
        /// Wired to both the user name and the password boxes. An edit to either one raises
        /// passwordFocusLost with the same snapshot rule as the host box.
        /// </summary>
        private void OnCredentialLeave(object sender, EventArgs e)
        {
            if (passwordFocusLost != null && !enteredText.Equals(((TextBox)sender).Text))
            {
                passwordFocusLost(this, e);
            }
        }

        /// <summary>
        /// Raised on every toggle with no comparison, and the checkbox is the sender.
        /// </summary>
        private void OnSelfSignedCheckedChanged(object sender, EventArgs e)
        {
            this.credentialsChanged?.Invoke(sender, e);
        }

        /// <summary>
        /// Shows a modal warning. The call blocks until the user dismisses it.
        /// </summary>
        private void OnWarningClick(object sender, EventArgs e)
        {
            FlexibleMessageBox.Show(Net2MgrBase.Resources.Generic_lang.oemClient,Net2MgrBase.Resources.Generic_lang.beware,MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
        }

        private  void OnUserNameTextChanged(object sender, EventArgs e)
        {
            UpdateWarningVisibility();
        }

        /// <summary>
        /// Runs on every keystroke in the user name box. The icon is hidden only while the text
        /// exactly equals one resource string.
        /// </summary>
        private void UpdateWarningVisibility()
        {
            warningPictureBox.Visible = StringResources.Text181() != userNameTextBox.Text;
        }

        /// <summary>
        /// components is never assigned by InitializeComponent, so the null check is what keeps
        /// this from throwing.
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
        /// Creates the control tree with layout suspended and wires every event handler. The
        /// password box and the authenticate button start disabled, which matches
        /// SetDisconnectedState. Designer texts set here are overwritten by ApplyTexts for most
        /// labels and buttons.
        /// </summary>
        private void InitializeComponent()
        {
            mainPanel = new Panel();
            statusLabel = new Label();
            connectionGroupBox = new GroupBox();
            warningPictureBox = new PictureBox();
            selfSignedCheckBox = new CheckBox();
            userNameTextBox = new TextBox();
            statusPictureBox = new PictureBox();
            authenticateButton = new Button();
            connectButton = new Button();
            userNameLabel = new Label();
            hostTextBox = new TextBox();
            passwordTextBox = new TextBox();
            passwordLabel = new Label();
            hostLabel = new Label();
            titleLabel = new Label();
            mainPanel.SuspendLayout();
            connectionGroupBox.SuspendLayout();
            ((ISupportInitialize) warningPictureBox).BeginInit();
            ((ISupportInitialize) statusPictureBox).BeginInit();
            SuspendLayout();
            mainPanel.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right;
            mainPanel.Controls.Add(statusLabel);
            mainPanel.Controls.Add(connectionGroupBox);
            mainPanel.Controls.Add(titleLabel);
            mainPanel.Font = new Font(StringResources.Text25(), 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            mainPanel.Location = new Point(0, 0);
            mainPanel.Name = StringResources.Text182();
            mainPanel.Size = new Size(574, 388);
            mainPanel.TabIndex = 9;
            statusLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right;
            statusLabel.Font = new Font(StringResources.Text25(), 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            statusLabel.ForeColor = Color.Red;
            statusLabel.Location = new Point(20, 58);
            statusLabel.Name = StringResources.Text183();
            statusLabel.Size = new Size(534, 91);
            statusLabel.TabIndex = 35;
            statusLabel.TextAlign = ContentAlignment.MiddleCenter;
            connectionGroupBox.Anchor = AnchorStyles.Top;
            connectionGroupBox.Controls.Add(warningPictureBox);
            connectionGroupBox.Controls.Add(selfSignedCheckBox);
            connectionGroupBox.Controls.Add(userNameTextBox);
            connectionGroupBox.Controls.Add(statusPictureBox);
            connectionGroupBox.Controls.Add(authenticateButton);
            connectionGroupBox.Controls.Add(connectButton);
            connectionGroupBox.Controls.Add(userNameLabel);
            connectionGroupBox.Controls.Add(hostTextBox);
            connectionGroupBox.Controls.Add(passwordTextBox);
            connectionGroupBox.Controls.Add(passwordLabel);
            connectionGroupBox.Controls.Add(hostLabel);
            connectionGroupBox.Location = new Point(19, 153);
            connectionGroupBox.Name = StringResources.Text69();
            connectionGroupBox.Size = new Size(537, 178);
            connectionGroupBox.TabIndex = 34;
            connectionGroupBox.TabStop = false;
            connectionGroupBox.Text = StringResources.Text184();
            warningPictureBox.Cursor = Cursors.Hand;
            warningPictureBox.Image = Net2MgrBase.Properties.Resources.warn_24x241;
            warningPictureBox.Location = new Point(381, 103);
            warningPictureBox.Name = StringResources.Text185();
            warningPictureBox.Size = new Size(24, 24);
            warningPictureBox.TabIndex = 41;
            warningPictureBox.TabStop = false;
            warningPictureBox.Click += OnWarningClick;
            selfSignedCheckBox.AutoSize = true;
            selfSignedCheckBox.Checked = true;
            selfSignedCheckBox.CheckState = CheckState.Checked;
            selfSignedCheckBox.Location = new Point(149, 63);
            selfSignedCheckBox.Name = StringResources.Text186();
            selfSignedCheckBox.Size = new Size(252, 23);
            selfSignedCheckBox.TabIndex = 40;
            selfSignedCheckBox.Text = StringResources.Text187();
            selfSignedCheckBox.UseVisualStyleBackColor = true;
            selfSignedCheckBox.CheckedChanged += OnSelfSignedCheckedChanged;
            userNameTextBox.Font = new Font(StringResources.Text25(), 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            userNameTextBox.Location = new Point(149, 102);
            userNameTextBox.Name = StringResources.Text188();
            userNameTextBox.Size = new Size(226, 27);
            userNameTextBox.TabIndex = 39;
            userNameTextBox.TextChanged += OnUserNameTextChanged;
            userNameTextBox.Enter += OnTextBoxEnter;
            userNameTextBox.Leave += OnCredentialLeave;
            statusPictureBox.Image = Net2MgrBase.Properties.Resources.Disconnected;
            statusPictureBox.Location = new Point(465, 28);
            statusPictureBox.Name = StringResources.Text189();
            statusPictureBox.Size = new Size(53, 53);
            statusPictureBox.TabIndex = 35;
            statusPictureBox.TabStop = false;
            authenticateButton.Enabled = false;
            authenticateButton.Font = new Font(StringResources.Text25(), 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            authenticateButton.Location = new Point(381, 134);
            authenticateButton.Name = StringResources.Text190();
            authenticateButton.Size = new Size(130, 29);
            authenticateButton.TabIndex = 5;
            authenticateButton.Text = StringResources.Text191();
            authenticateButton.UseVisualStyleBackColor = true;
            authenticateButton.Click += OnAuthenticateClick;
            connectButton.Font = new Font(StringResources.Text25(), 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            connectButton.Location = new Point(381, 28);
            connectButton.Name = StringResources.Text192();
            connectButton.Size = new Size(78, 29);
            connectButton.TabIndex = 2;
            connectButton.Text = StringResources.Text193();
            connectButton.UseVisualStyleBackColor = true;
            connectButton.Click += OnConnectClick;
            userNameLabel.AutoSize = true;
            userNameLabel.Font = new Font(StringResources.Text25(), 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            userNameLabel.Location = new Point(9, 105);
            userNameLabel.Name = StringResources.Text194();
            userNameLabel.Size = new Size(83, 19);
            userNameLabel.TabIndex = 38;
            userNameLabel.Text = StringResources.Text124();
            hostTextBox.Font = new Font(StringResources.Text25(), 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            hostTextBox.Location = new Point(149, 30);
            hostTextBox.Name = StringResources.Text195();
            hostTextBox.Size = new Size(226, 27);
            hostTextBox.TabIndex = 1;
            hostTextBox.Text = StringResources.Text137();
            hostTextBox.Enter += OnTextBoxEnter;
            hostTextBox.Leave += OnHostLeave;
            passwordTextBox.Enabled = false;
            passwordTextBox.Font = new Font(StringResources.Text25(), 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            passwordTextBox.Location = new Point(149, 136);
            passwordTextBox.MaxLength = 10000;
            passwordTextBox.Name = StringResources.Text196();
            passwordTextBox.PasswordChar = '*';
            passwordTextBox.Size = new Size(226, 27);
            passwordTextBox.TabIndex = 4;
            passwordTextBox.Text = StringResources.Text197();
            passwordTextBox.Enter += OnTextBoxEnter;
            passwordTextBox.Leave += OnCredentialLeave;
            passwordLabel.AutoSize = true;
            passwordLabel.Font = new Font(StringResources.Text25(), 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            passwordLabel.Location = new Point(9, 139);
            passwordLabel.Name = StringResources.Text198();
            passwordLabel.Size = new Size(75, 19);
            passwordLabel.TabIndex = 35;
            passwordLabel.Text = StringResources.Text127();
            hostLabel.Font = new Font(StringResources.Text25(), 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            hostLabel.Location = new Point(9, 32);
            hostLabel.Name = StringResources.Text199();
            hostLabel.Size = new Size(79, 23);
            hostLabel.TabIndex = 34;
            hostLabel.Text = StringResources.Text200();
            titleLabel.AutoSize = true;
            titleLabel.Font = new Font(StringResources.Text25(), 26.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            titleLabel.Location = new Point(12, 4);
            titleLabel.Name = StringResources.Text201();
            titleLabel.Size = new Size(362, 42);
            titleLabel.TabIndex = 32;
            titleLabel.Text = StringResources.Text202();
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(mainPanel);
            Name = StringResources.Text203();
            Size = new Size(574, 388);
            mainPanel.ResumeLayout(false);
            mainPanel.PerformLayout();
            connectionGroupBox.ResumeLayout(false);
            connectionGroupBox.PerformLayout();
            ((ISupportInitialize) warningPictureBox).EndInit();
            ((ISupportInitialize) statusPictureBox).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Pairs an index with a title. ToString returns Title, so a list or combo box holding
        /// these objects displays the title.
        /// </summary>
        private class ServerProfile
        {
            private int index;
            private string title;

            public int Index
            {
                get { return index; }
                set { index = value; }
            }

            public string Title
            {
                get { return title; }
                set { title = value; }
            }

            public override string ToString()
            {
                return Title;
            }
        }
    }
}
