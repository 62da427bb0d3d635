/*
 * A WinForms user control for editing service API settings: the listening interface, the SSL port,
 * the allowed TLS protocol set, a certificate file and its password, and a user name and password.
 * The constructor builds the controls, applies localized text and tooltips, then fills both combo
 * boxes with ComboOption entries whose integer Value holds an enum value. Typed properties
 * translate between those entries or controls and the values a caller reads and writes. Text edits
 * and interface changes raise SettingsChanged, and the check button raises
 * CertificateCheckRequested, leaving validation to subscribers.
 */
using Net2MgrBase.Resources;

using System;
using System.ComponentModel;
using System.IO;
using System.Security.Authentication;
using System.Windows.Forms;
using Net2Base.DAO;
using Localization;

using ComboOption = A.ComboOption;

using eServiceAPIInterface = Net2Base.DAO.ServiceAPIInterfaceType;

namespace App.MailSettings
{
    public class ServiceApiSettingsPanel : UserControl
    {
        public ServiceApiSettingsPanel(ToolTip toolTip)
        {
            InitializeComponent();

            // Must follow InitializeComponent, because it writes text onto controls created there,
            // replacing their designer text.
            LocalizeControls(toolTip);

            interfaceComboBox.Items.Clear();

            interfaceComboBox.Items.Add(new ComboOption { Value = (int)eServiceAPIInterface.None, Text = Generic_lang.disabled });
            interfaceComboBox.Items.Add(new ComboOption { Value = (int)eServiceAPIInterface.Local, Text = Generic_lang.local });
            interfaceComboBox.Items.Add(new ComboOption { Value = (int)eServiceAPIInterface.All, Text = Generic_lang.all });

            // Selecting index 0 fires SelectedIndexChanged, but SettingsChanged has no subscriber
            // yet inside the constructor, so nothing is raised.
            interfaceComboBox.SelectedIndex = 0;

            sslProtocolComboBox.Items.Clear();

            // Each entry stores its SslProtocols flags cast to int, so a combined set such as
            // Tls12|Tls11|Tls is one value; the first and default entry is the widest set.
            sslProtocolComboBox.Items.Add(new ComboOption { Value = (int)(SslProtocols.Tls12 | SslProtocols.Tls11 | SslProtocols.Tls), Text = StringResources.Text204() });
            sslProtocolComboBox.Items.Add(new ComboOption { Value = (int)(SslProtocols.Tls12 | SslProtocols.Tls11), Text = StringResources.Text205() });
            sslProtocolComboBox.Items.Add(new ComboOption { Value = (int)SslProtocols.Tls12, Text = StringResources.Text206() });
            sslProtocolComboBox.Items.Add(new ComboOption { Value = (int)SslProtocols.Tls11, Text = StringResources.Text207() });
            sslProtocolComboBox.Items.Add(new ComboOption { Value = (int)SslProtocols.Tls, Text = StringResources.Text208() });

            sslProtocolComboBox.SelectedIndex = 0;
        }

        public eServiceAPIInterface ServiceApiInterface
        {
            get
            {
                // Relies on the constructor having selected an item; the DropDownList style keeps
                // a selection from then on.
                return (eServiceAPIInterface)((ComboOption)interfaceComboBox.SelectedItem).Value;
            }
            set
            {
                // Finds the entry whose Value equals the enum value; if none matches, index 0
                // (disabled) is selected.
                int selectedIndex = 0;

                for (int i = 0; i < interfaceComboBox.Items.Count; i++)
                {
                    if (((ComboOption)interfaceComboBox.Items[i]).Value == (int)value)
                    {
                        selectedIndex = i;
                        break;
                    }
                }

                interfaceComboBox.SelectedIndex = selectedIndex;
            }
        }

        public int Port
        {
            get
            {
                return (int)portNumeric.Value;
            }
            set
            {
                // The control's range is 1 to 65535, set in InitializeComponent, so a value such
                // as 0 is rejected by NumericUpDown with an exception.
                portNumeric.Value = value;
            }
        }

        public string UserName
        {
            get
            {
                return userNameTextBox.Text;
            }
            set
            {
                userNameTextBox.Text = value;
            }
        }

        public string Password
        {
            get
            {
                return passwordTextBox.Text;
            }
            set
            {
                passwordTextBox.Text = value;
            }
        }

        public SslProtocols SslProtocol
        {
            get
            {
                return (SslProtocols)((ComboOption)sslProtocolComboBox.SelectedItem).Value;
            }
            set
            {
                // Matches whole flag sets only: Tls12|Tls equals no entry, so it falls back to
                // index 0, the Tls12|Tls11|Tls entry.
                int selectedIndex = 0;

                for (int i = 0; i < sslProtocolComboBox.Items.Count; i++)
                {
                    if (((ComboOption)sslProtocolComboBox.Items[i]).Value == (int)value)
                    {
                        selectedIndex = i;
                        break;
                    }
                }

                sslProtocolComboBox.SelectedIndex = selectedIndex;
            }
        }

        /// <summary>
        /// The full path is kept in certFilePath while the read-only text box shows just the file
        /// name, so the getter returns the stored path, not the box text.
        /// </summary>
        public string CertFile
        {
            get
            {
                return certFilePath;
            }
            set
            {
                certFilePath = value;

                // Changing the box text fires TextChanged, which raises SettingsChanged.
                certFileTextBox.Text = Path.GetFileName(value);
            }
        }

        public string CertPassword
        {
            get
            {
                return certPasswordTextBox.Text;
            }
            set
            {
                certPasswordTextBox.Text = value;
            }
        }

        private void LocalizeControls(ToolTip toolTip)
        {
            titleLabel.Text = Generic_lang.serviceAPISettings;
            parametersGroup.Text = Generic_lang.serviceAPIParameters;
            interfaceLabel.Text = Generic_lang.serviceAPIInterface;
            restartLabel.Text = Generic_lang.restartMgr;
            portLabel.Text = Generic_lang.portSSL;
            certFileLabel.Text = Generic_lang.certFile;
            certPasswordLabel.Text = Generic_lang.certPassword;
            checkCertificateButton.Text = Generic_lang.checkCertificate;
            userNameLabel.Text = Generic_lang.userName;
            passwordLabel.Text = Generic_lang.password;

            toolTip.SetToolTip(interfaceComboBox, Generic_lang.ttServiceAPIInterface);
            toolTip.SetToolTip(portNumeric, Generic_lang.ttServiceAPIPort);
            toolTip.SetToolTip(sslProtocolComboBox, Generic_lang.ttServiceAPISSLProto);
            toolTip.SetToolTip(certFileTextBox, Generic_lang.ttServiceAPICertFile);
            toolTip.SetToolTip(certPasswordTextBox, Generic_lang.ttServiceAPICertPassword);
            toolTip.SetToolTip(userNameTextBox, Generic_lang.ttServiceAPIUser);
            toolTip.SetToolTip(passwordTextBox, Generic_lang.ttServiceAPIPassword);
        }

        private void OnCertFileClick(object sender, EventArgs e)
        {
            OpenFileDialog fileDlg = new OpenFileDialog();

            // The dialog opens in the folder of the current certificate, or in the application
            // base directory when that path yields no folder.
            string directory = Path.GetDirectoryName(certFilePath);

            if (string.IsNullOrWhiteSpace(directory))
            {
                directory = AppDomain.CurrentDomain.BaseDirectory;
            }

            fileDlg.InitialDirectory = directory;
            fileDlg.FileName = certFilePath;

            fileDlg.Filter = Generic_lang.certFiles + StringResources.Text209();

            if (fileDlg.ShowDialog() == DialogResult.OK)
            {
                // Going through the property stores the full path and refreshes the shown name,
                // which in turn raises SettingsChanged.
                CertFile = fileDlg.FileName;
            }
            fileDlg.Dispose();
        }

        /// <summary>
        /// Public delegate fields, not events, so handlers are invoked only after a null check.
        /// </summary>
        public EventHandler CertificateCheckRequested;

        public EventHandler SettingsChanged;

        private string certFilePath;

        private IContainer components;

        private Panel mainPanel;

        private Label titleLabel;

        private GroupBox parametersGroup;

        private Label userNameLabel;

        private TextBox userNameTextBox;

        private TextBox passwordTextBox;

        private Label passwordLabel;

        private Label portLabel;

        private NumericUpDown portNumeric;

        private ComboBox interfaceComboBox;

        private Label interfaceLabel;

        private TextBox certPasswordTextBox;

        private Label certPasswordLabel;

        private TextBox certFileTextBox;

        private Label certFileLabel;

        private Button checkCertificateButton;

        private ComboBox sslProtocolComboBox;

        private Label restartLabel;

        /// <summary>
        /// Raised by the check button; the panel leaves the certificate test itself to the
        /// subscriber.
        /// </summary>
        private void OnCheckCertificateClick(object sender, EventArgs e)
        {
            if (CertificateCheckRequested != null)
            {
                CertificateCheckRequested(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Wired to TextChanged of the certificate file, certificate password, user name and
        /// password boxes.
        /// </summary>
        private void OnSettingChanged(object sender, EventArgs e)
        {
            if (SettingsChanged != null)
            {
                SettingsChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Wired to SelectedIndexChanged of the interface combo box and raises the same
        /// notification as a text edit.
        /// </summary>
        private void OnInterfaceChanged(object sender, EventArgs e)
        {
            if (SettingsChanged != null)
            {
                SettingsChanged(this, EventArgs.Empty);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out every child control with layout suspended, sets the port range to 1
        /// to 65535 with default 6091, and wires the click and change handlers listed above.
        /// </summary>
        private void InitializeComponent()
        {
            mainPanel = new Panel();
            parametersGroup = new GroupBox();
            sslProtocolComboBox = new ComboBox();
            checkCertificateButton = new Button();
            certPasswordTextBox = new TextBox();
            certPasswordLabel = new Label();
            certFileTextBox = new TextBox();
            certFileLabel = new Label();
            interfaceComboBox = new ComboBox();
            interfaceLabel = new Label();
            portNumeric = new NumericUpDown();
            userNameLabel = new Label();
            userNameTextBox = new TextBox();
            passwordTextBox = new TextBox();
            passwordLabel = new Label();
            portLabel = new Label();
            titleLabel = new Label();
            restartLabel = new Label();

            mainPanel.SuspendLayout();

            parametersGroup.SuspendLayout();

            ((ISupportInitialize)portNumeric).BeginInit();

            SuspendLayout();

            mainPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            mainPanel.Controls.Add(parametersGroup);
            mainPanel.Controls.Add(titleLabel);
            mainPanel.Font = new System.Drawing.Font(StringResources.Text25(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            mainPanel.Location = new System.Drawing.Point(0, 0);
            mainPanel.Name = StringResources.Text182();
            mainPanel.Size = new System.Drawing.Size(574, 388);
            mainPanel.TabIndex = 9;

            parametersGroup.Anchor = AnchorStyles.Top;
            parametersGroup.Controls.Add(restartLabel);
            parametersGroup.Controls.Add(sslProtocolComboBox);
            parametersGroup.Controls.Add(checkCertificateButton);
            parametersGroup.Controls.Add(certPasswordTextBox);
            parametersGroup.Controls.Add(certPasswordLabel);
            parametersGroup.Controls.Add(certFileTextBox);
            parametersGroup.Controls.Add(certFileLabel);
            parametersGroup.Controls.Add(interfaceComboBox);
            parametersGroup.Controls.Add(interfaceLabel);
            parametersGroup.Controls.Add(portNumeric);
            parametersGroup.Controls.Add(userNameLabel);
            parametersGroup.Controls.Add(userNameTextBox);
            parametersGroup.Controls.Add(passwordTextBox);
            parametersGroup.Controls.Add(passwordLabel);
            parametersGroup.Controls.Add(portLabel);
            parametersGroup.Location = new System.Drawing.Point(20, 62);
            parametersGroup.Name = StringResources.Text210();
            parametersGroup.Size = new System.Drawing.Size(534, 294);
            parametersGroup.TabIndex = 34;
            parametersGroup.TabStop = false;
            parametersGroup.Text = StringResources.Text211();

            sslProtocolComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            sslProtocolComboBox.FormattingEnabled = true;
            sslProtocolComboBox.Location = new System.Drawing.Point(394, 94);
            sslProtocolComboBox.Name = StringResources.Text212();
            sslProtocolComboBox.Size = new System.Drawing.Size(126, 27);
            sslProtocolComboBox.TabIndex = 48;

            checkCertificateButton.Location = new System.Drawing.Point(175, 193);
            checkCertificateButton.Name = StringResources.Text213();
            checkCertificateButton.Size = new System.Drawing.Size(345, 28);
            checkCertificateButton.TabIndex = 47;
            checkCertificateButton.Text = StringResources.Text214();
            checkCertificateButton.UseVisualStyleBackColor = true;
            checkCertificateButton.Click += OnCheckCertificateClick;

            certPasswordTextBox.Font = new System.Drawing.Font(StringResources.Text25(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            certPasswordTextBox.Location = new System.Drawing.Point(175, 160);
            certPasswordTextBox.Name = StringResources.Text215();
            certPasswordTextBox.PasswordChar = '*';
            certPasswordTextBox.Size = new System.Drawing.Size(345, 27);
            certPasswordTextBox.TabIndex = 45;
            certPasswordTextBox.Text = StringResources.Text216();

            certPasswordTextBox.TextChanged += OnSettingChanged;

            certPasswordLabel.AutoSize = true;
            certPasswordLabel.Font = new System.Drawing.Font(StringResources.Text25(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            certPasswordLabel.Location = new System.Drawing.Point(9, 163);
            certPasswordLabel.Name = StringResources.Text217();
            certPasswordLabel.Size = new System.Drawing.Size(146, 19);
            certPasswordLabel.TabIndex = 46;
            certPasswordLabel.Text = StringResources.Text218();

            certFileTextBox.BackColor = System.Drawing.SystemColors.Window;
            certFileTextBox.Cursor = System.Windows.Forms.Cursors.Hand;
            certFileTextBox.Font = new System.Drawing.Font(StringResources.Text25(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            certFileTextBox.Location = new System.Drawing.Point(175, 127);
            certFileTextBox.Name = StringResources.Text219();
            certFileTextBox.ReadOnly = true;
            certFileTextBox.Size = new System.Drawing.Size(345, 27);
            certFileTextBox.TabIndex = 42;
            certFileTextBox.Text = StringResources.Text220();

            certFileTextBox.Click += OnCertFileClick;
            certFileTextBox.TextChanged += OnSettingChanged;

            certFileLabel.AutoSize = true;
            certFileLabel.Font = new System.Drawing.Font(StringResources.Text25(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            certFileLabel.Location = new System.Drawing.Point(9, 130);
            certFileLabel.Name = StringResources.Text221();
            certFileLabel.Size = new System.Drawing.Size(104, 19);
            certFileLabel.TabIndex = 43;
            certFileLabel.Text = StringResources.Text222();

            interfaceComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            interfaceComboBox.FormattingEnabled = true;
            interfaceComboBox.Location = new System.Drawing.Point(175, 33);
            interfaceComboBox.Name = StringResources.Text223();
            interfaceComboBox.Size = new System.Drawing.Size(345, 27);
            interfaceComboBox.TabIndex = 41;

            interfaceComboBox.SelectedIndexChanged += OnInterfaceChanged;

            interfaceLabel.Font = new System.Drawing.Font(StringResources.Text25(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            interfaceLabel.Location = new System.Drawing.Point(9, 34);
            interfaceLabel.Name = StringResources.Text224();
            interfaceLabel.Size = new System.Drawing.Size(79, 23);
            interfaceLabel.TabIndex = 40;
            interfaceLabel.Text = StringResources.Text225();

            portNumeric.Location = new System.Drawing.Point(175, 94);
            portNumeric.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            portNumeric.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            portNumeric.Name = StringResources.Text226();
            portNumeric.Size = new System.Drawing.Size(76, 27);
            portNumeric.TabIndex = 39;
            portNumeric.Value = new decimal(new int[] { 6091, 0, 0, 0 });

            userNameLabel.AutoSize = true;
            userNameLabel.Font = new System.Drawing.Font(StringResources.Text25(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            userNameLabel.Location = new System.Drawing.Point(9, 230);
            userNameLabel.Name = StringResources.Text227();
            userNameLabel.Size = new System.Drawing.Size(83, 19);
            userNameLabel.TabIndex = 38;
            userNameLabel.Text = StringResources.Text124();

            userNameTextBox.Font = new System.Drawing.Font(StringResources.Text25(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            userNameTextBox.Location = new System.Drawing.Point(175, 227);
            userNameTextBox.Name = StringResources.Text228();
            userNameTextBox.Size = new System.Drawing.Size(345, 27);
            userNameTextBox.TabIndex = 1;
            userNameTextBox.Text = StringResources.Text229();

            userNameTextBox.TextChanged += OnSettingChanged;

            passwordTextBox.Font = new System.Drawing.Font(StringResources.Text25(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            passwordTextBox.Location = new System.Drawing.Point(175, 260);
            passwordTextBox.Name = StringResources.Text230();
            passwordTextBox.PasswordChar = '*';
            passwordTextBox.Size = new System.Drawing.Size(345, 27);
            passwordTextBox.TabIndex = 4;
            passwordTextBox.Text = StringResources.Text231();

            passwordTextBox.TextChanged += OnSettingChanged;

            passwordLabel.AutoSize = true;
            passwordLabel.Font = new System.Drawing.Font(StringResources.Text25(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            passwordLabel.Location = new System.Drawing.Point(9, 263);
            passwordLabel.Name = StringResources.Text232();
            passwordLabel.Size = new System.Drawing.Size(75, 19);
            passwordLabel.TabIndex = 35;
            passwordLabel.Text = StringResources.Text127();

            portLabel.Font = new System.Drawing.Font(StringResources.Text25(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            portLabel.Location = new System.Drawing.Point(9, 96);
            portLabel.Name = StringResources.Text233();
            portLabel.Size = new System.Drawing.Size(79, 23);
            portLabel.TabIndex = 34;
            portLabel.Text = StringResources.Text234();

            titleLabel.AutoSize = true;
            titleLabel.Font = new System.Drawing.Font(StringResources.Text25(), 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            titleLabel.Location = new System.Drawing.Point(12, 4);
            titleLabel.Name = StringResources.Text142();
            titleLabel.Size = new System.Drawing.Size(293, 42);
            titleLabel.TabIndex = 32;
            titleLabel.Text = StringResources.Text235();

            restartLabel.Font = new System.Drawing.Font(StringResources.Text25(), 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 0);
            restartLabel.Location = new System.Drawing.Point(175, 63);
            restartLabel.Name = StringResources.Text236();
            restartLabel.Size = new System.Drawing.Size(344, 19);
            restartLabel.TabIndex = 49;
            restartLabel.Text = StringResources.Text237();

            restartLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;

            AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(mainPanel);
            Name = StringResources.Text238();
            Size = new System.Drawing.Size(574, 388);

            mainPanel.ResumeLayout(false);
            mainPanel.PerformLayout();

            parametersGroup.ResumeLayout(false);
            parametersGroup.PerformLayout();

            ((ISupportInitialize)portNumeric).EndInit();

            ResumeLayout(false);
        }
    }
}
