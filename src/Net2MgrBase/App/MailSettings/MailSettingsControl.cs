/*
 * Edits mail notification settings in a Windows Forms user control: a use-mail switch, standard
 * SMTP or a second auth mode, port 25 or 587, host, sender, credentials, tenant id, recipient and
 * subject prefix. Owning code reads and writes each value through Get/Set pairs, subscribes with
 * AddChanged/RemoveChanged and handles TestEmailRequested. Changes are signalled when a text box
 * loses focus and when the use-mail, auth or port selection changes. An optional message-filter
 * group is built on demand and shifts the groups below it. Choosing an auth type rewrites the host
 * and choosing port 25 rewrites the credentials, so set those texts last.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Localization;
using Resources = Net2MgrBase.Resources;

namespace App.MailSettings
{
    /// <summary>
    /// Every public setter writes straight into a control and every getter reads back from one. The
    /// only exceptions are the two filter flags, which are kept in fields.
    /// </summary>
    public class MailSettingsControl : UserControl
    {
        /// <summary>
        /// Filter levels returned by GetFilterLevel: errors only gives 1, warnings gives 3,
        /// unfiltered gives 7. Any other value passed to SetFilterLevel leaves the current choice
        /// unchanged.
        /// </summary>
        private const int FilterLevelErrors = 1;
        private const int FilterLevelWarnings = 3;
        private const int FilterLevelAll = 7;
        /// <summary>
        /// These are the only two ports the control can hold. WriteSmtpPort maps any value other
        /// than 25 to 587.
        /// </summary>
        private const int SmtpPortPlain = 25;
        private const int SmtpPortSubmission = 587;
        /// <summary>
        /// Pixels the lower groups move when the filter box appears. The box sits at y 57 with
        /// height 63, ending at 120, so smtpGroupBox moves from 57 to 125 and leaves a 5-pixel gap.
        /// </summary>
        private const int FilterGroupShift = 68;

        /// <summary>
        /// Handlers for the change notification, managed by AddChanged and RemoveChanged and
        /// invoked by RaiseChanged.
        /// </summary>
        private System.EventHandler changed;
        /// <summary>
        /// Null until EnsureFilterGroup creates it and again after RemoveFilterGroup, so
        /// UpdateEnabledState and the Apply methods test it before use.
        /// </summary>
        private System.Windows.Forms.GroupBox filterGroupBox;
        private System.Windows.Forms.CheckBox reportsCheckBox;
        /// <summary>
        /// These three and reportsCheckBox are created only by ApplyFilterLevels and
        /// ApplyReportsFilter, so they are null on a new control.
        /// </summary>
        private System.Windows.Forms.RadioButton unfilteredRadioButton;
        private System.Windows.Forms.RadioButton warningsRadioButton;
        private System.Windows.Forms.RadioButton errorsRadioButton;
        /// <summary>
        /// Public delegate raised by the test button; the control itself sends nothing.
        /// </summary>
        public System.EventHandler TestEmailRequested;
        /// <summary>
        /// Records what the caller last asked for. Each Apply method reads the other flag to decide
        /// between removing only its own controls and removing the whole group.
        /// </summary>
        private bool filteringEnabled;
        private bool reportsEnabled;
        /// <summary>
        /// Kept from the constructor so controls created later by the Apply methods can get
        /// tooltips.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.Label titleLabel;
        private System.Windows.Forms.CheckBox useMailCheckBox;
        private System.Windows.Forms.Panel scrollPanel;
        private System.Windows.Forms.Panel contentPanel;
        private System.Windows.Forms.Button testEmailButton;
        private System.Windows.Forms.GroupBox mailServerGroupBox;
        private System.Windows.Forms.RadioButton standardSmtpRadioButton;
        private System.Windows.Forms.GroupBox destinationGroupBox;
        private System.Windows.Forms.TextBox mailToTextBox;
        private System.Windows.Forms.Label mailToLabel;
        private System.Windows.Forms.GroupBox smtpGroupBox;
        private System.Windows.Forms.Label userNameLabel;
        private System.Windows.Forms.TextBox userNameTextBox;
        private System.Windows.Forms.Label passwordLabel;
        private System.Windows.Forms.TextBox passwordTextBox;
        private System.Windows.Forms.RadioButton port587RadioButton;
        private System.Windows.Forms.RadioButton port25RadioButton;
        private System.Windows.Forms.TextBox mailFromTextBox;
        private System.Windows.Forms.Label mailFromLabel;
        private System.Windows.Forms.TextBox smtpHostTextBox;
        private System.Windows.Forms.Label smtpPortLabel;
        private System.Windows.Forms.Label smtpHostLabel;
        private System.Windows.Forms.GroupBox subjectPrefixGroupBox;
        private System.Windows.Forms.TextBox subjectPrefixTextBox;
        private System.Windows.Forms.Label subjectPrefixLabel;
        private System.Windows.Forms.RadioButton entraRadioButton;
        private System.Windows.Forms.Label tenantIdLabel;
        private System.Windows.Forms.TextBox tenantIdTextBox;

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void AddChanged(System.EventHandler value)
        {
            // Synchronized instance methods lock on this control, so concurrent add and remove
            // calls run one at a time. Delegate.Combine and Remove accept a null list.
            changed = (System.EventHandler)System.Delegate.Combine(changed, value);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void RemoveChanged(System.EventHandler value)
        {
            changed = (System.EventHandler)System.Delegate.Remove(changed, value);
        }

        public void SetMailSettingsLocked(bool value)
        {
            // Locking (true) forces mail on and disables the checkbox. Unlocking (false) also
            // turns mail off before re-enabling the checkbox.
            this.SetUseMail(value);
            this.useMailCheckBox.Enabled = !value;
        }

        public string GetAuthType()
        {
            return this.entraRadioButton.Checked ? StringResources.Text93() : StringResources.Text94();
        }

        public void SetAuthType(string value)
        {
            // Anything other than the Text93 value, null included, selects standard SMTP.
            if (value == StringResources.Text93())
                this.entraRadioButton.Checked = true;
            else
                this.standardSmtpRadioButton.Checked = true;
            // Checking an already-checked radio button raises no CheckedChanged, so this call is
            // needed. On a new control standard is already checked by the designer, so
            // SetAuthType(standard) fires no event and only this call hides the tenant id row.
            // UpdateAuthTypeView overwrites the host, so set the host afterwards.
            this.UpdateEnabledState();
            this.UpdateAuthTypeView();
        }

        public bool GetUseMail()
        {
            return this.useMailCheckBox.Checked;
        }

        public void SetUseMail(bool value)
        {
            // CheckedChanged fires only when the value changes, and its handler already updates
            // state and notifies; the next line covers the unchanged case.
            this.useMailCheckBox.Checked = value;
            this.UpdateEnabledState();
        }

        public string GetMailFrom()
        {
            return this.mailFromTextBox.Text;
        }

        public void SetMailFrom(string value)
        {
            this.mailFromTextBox.Text = value;
        }

        public string GetMailTo()
        {
            return mailToTextBox.Text;
        }

        public void SetMailTo(string value)
        {
            mailToTextBox.Text = value;
        }

        public string GetSmtpHost()
        {
            return this.smtpHostTextBox.Text;
        }

        public void SetSmtpHost(string value)
        {
            this.smtpHostTextBox.Text = value;
        }

        public int GetSmtpPort()
        {
            return this.ReadSmtpPort();
        }

        public void SetSmtpPort(int value)
        {
            // Values other than 25 and 587 are not kept: 465 selects the 587 button and reads back
            // as 587. Selecting 25 also overwrites user name and password through the port
            // handler, so load credentials after the port.
            this.WriteSmtpPort(value);
        }

        public string GetUserName()
        {
            return this.userNameTextBox.Text;
        }

        public void SetUserName(string value)
        {
            this.userNameTextBox.Text = value;
        }

        public string GetPassword()
        {
            return passwordTextBox.Text;
        }

        public void SetPassword(string value)
        {
            passwordTextBox.Text = value;
        }

        public string GetTenantId()
        {
            return tenantIdTextBox.Text;
        }

        public void SetTenantId(string value)
        {
            tenantIdTextBox.Text = value;
        }

        public string GetSubjectPrefix()
        {
            return subjectPrefixTextBox.Text;
        }

        public void SetSubjectPrefix(string value)
        {
            subjectPrefixTextBox.Text = value;
        }

        public bool IsFilteringEnabled()
        {
            return this.filteringEnabled;
        }

        public void SetFilteringEnabled(bool value)
        {
            // Builds or removes the filter radio buttons rather than only storing the flag.
            this.ApplyFilterLevels(value);
        }

        public bool IsReportsEnabled()
        {
            return this.reportsEnabled;
        }

        public void SetReportsEnabled(bool value)
        {
            this.ApplyReportsFilter(value);
        }

        public int GetReportsState()
        {
            // Yields 1 or 0 from the reports checkbox, or 1 when no checkbox exists yet.
            return this.ReadReportsState();
        }

        public void SetReportsState(int value)
        {
            this.WriteReportsState(value);
        }

        public int GetFilterLevel()
        {
            return this.GetFilterLevelValue();
        }

        public void SetFilterLevel(int value)
        {
            this.SetFilterLevelValue(value);
        }

        public MailSettingsControl(System.Windows.Forms.ToolTip tt)
        {
            // InitializeComponent must create the controls before ApplyTexts replaces their
            // designer texts and attaches tooltips.
            this.InitializeComponent();
            this.ApplyTexts(tt);
            this.toolTip = tt;
        }

        private void ApplyTexts(System.Windows.Forms.ToolTip tt)
        {
            // Replaces the StringResources texts set in InitializeComponent with Generic_lang
            // resources. Controls created later get their texts in the Apply methods.
            tt.SetToolTip(useMailCheckBox, Resources.Generic_lang.useMailTT);
            tt.SetToolTip(subjectPrefixTextBox, Resources.Generic_lang.subjectPrefixTT);
            titleLabel.Text = Resources.Generic_lang.mailSettings;
            useMailCheckBox.Text = Resources.Generic_lang.useMail;
            mailServerGroupBox.Text = Resources.Generic_lang.chooseMailServer;
            smtpGroupBox.Text = Resources.Generic_lang.smtpMailSettings;
            mailFromLabel.Text = Resources.Generic_lang.mailFrom;
            smtpPortLabel.Text = Resources.Generic_lang.smtpPort;
            smtpHostLabel.Text = Resources.Generic_lang.smtpHost;
            passwordLabel.Text = Resources.Generic_lang.password;
            userNameLabel.Text = Resources.Generic_lang.smtpUserName;
            tenantIdLabel.Text = Resources.Generic_lang.tenantId;
            standardSmtpRadioButton.Text = Resources.Generic_lang.smtpStandard;
            entraRadioButton.Text = Resources.Generic_lang.smtpEntra;
            destinationGroupBox.Text = Resources.Generic_lang.mailDestination;
            mailToLabel.Text = Resources.Generic_lang.mailTo;
            subjectPrefixGroupBox.Text = Resources.Generic_lang.mailSubjectPrefix;
            subjectPrefixLabel.Text = Resources.Generic_lang.subjectPrefix;
            testEmailButton.Text = Resources.Generic_lang.sendTestEmail;
        }
        // Hilfsmethoden
        protected virtual int GetFilterLevelValue()
        {
            // Gives 7 when the radio buttons do not exist. Otherwise errors takes precedence over
            // warnings, and unfiltered also gives 7.
            int filterTypeInternal = FilterLevelAll;
            if ((errorsRadioButton != null) && (warningsRadioButton != null))
            {
                if (errorsRadioButton.Checked) filterTypeInternal = FilterLevelErrors;
                else if (warningsRadioButton.Checked) filterTypeInternal = FilterLevelWarnings;
            }
            return filterTypeInternal;
        }

        protected virtual void SetFilterLevelValue(int value)
        {
            // Creates the radio buttons on first use so the switch has targets; the new set starts
            // with unfiltered checked.
            if (errorsRadioButton == null)
                SetFilteringEnabled(true);

            switch (value)
            {
                case FilterLevelWarnings: warningsRadioButton.Checked = true; break;
                case FilterLevelErrors: errorsRadioButton.Checked = true; break;
                case FilterLevelAll: unfilteredRadioButton.Checked = true; break;
                default: break;
            }
        }

        protected virtual int ReadReportsState()
        {
            if (reportsCheckBox != null)
                return reportsCheckBox.Checked ? 1 : 0;
            return 1;
        }

        protected virtual void WriteReportsState(int value)
        {
            // Creates the checkbox first when absent. Any positive value checks it; zero or
            // negative clears it.
            if (reportsCheckBox == null)
                this.SetReportsEnabled(true);
            reportsCheckBox.Checked = value > 0;
        }

        protected virtual void ApplyReportsFilter(bool value)
        {
            // Set before the branch so a later ApplyFilterLevels(false) sees whether the checkbox
            // must survive.
            reportsEnabled = value;
            if (value)
            {
                // Ensures the group exists and the lower groups are shifted before the checkbox is
                // placed inside it at (16, 22).
                this.EnsureFilterGroup();
                reportsCheckBox = new System.Windows.Forms.CheckBox();
                reportsCheckBox.AutoSize = true;
                reportsCheckBox.Enabled = true;
                reportsCheckBox.Location = new System.Drawing.Point(16, 22);
                reportsCheckBox.Name = StringResources.Text95();
                reportsCheckBox.Size = new System.Drawing.Size(95, 23);
                reportsCheckBox.TabIndex = 3;
                reportsCheckBox.UseVisualStyleBackColor = true;
                reportsCheckBox.Text = Resources.Generic_lang.reports;
                toolTip.SetToolTip(this.reportsCheckBox, Resources.Generic_lang.reportsTT);
                filterGroupBox.Controls.Add(reportsCheckBox);
            }
            else
            {
                if (filterGroupBox != null)
                {
                    // If the radio buttons are still wanted, only CheckBox children are disposed;
                    // otherwise the whole group goes and the layout shifts back.
                    if (filteringEnabled) this.RemoveFilterControls(typeof(System.Windows.Forms.CheckBox));
                    else this.RemoveFilterGroup();
                }
            }
        }

        protected virtual void ApplyFilterLevels(bool value)
        {
            filteringEnabled = value;
            if (value)
            {
                this.EnsureFilterGroup();
                errorsRadioButton = new System.Windows.Forms.RadioButton();
                warningsRadioButton = new System.Windows.Forms.RadioButton();
                unfilteredRadioButton = new System.Windows.Forms.RadioButton();
                // Being in one GroupBox makes these three mutually exclusive, separate from the
                // port and auth radio buttons.
                filterGroupBox.Controls.Add(this.unfilteredRadioButton);
                filterGroupBox.Controls.Add(this.warningsRadioButton);
                filterGroupBox.Controls.Add(this.errorsRadioButton);

                errorsRadioButton.AutoSize = true;
                errorsRadioButton.Location = new System.Drawing.Point(13, 22);
                errorsRadioButton.Name = StringResources.Text96();
                errorsRadioButton.Size = new System.Drawing.Size(71, 23);
                errorsRadioButton.TabIndex = 0;
                errorsRadioButton.UseVisualStyleBackColor = true;
                warningsRadioButton.AutoSize = true;
                warningsRadioButton.Location = new System.Drawing.Point(99, 22);
                warningsRadioButton.Name = StringResources.Text97();
                warningsRadioButton.Size = new System.Drawing.Size(138, 23);
                warningsRadioButton.TabIndex = 1;
                warningsRadioButton.UseVisualStyleBackColor = true;
                unfilteredRadioButton.AutoSize = true;
                // Unfiltered starts checked, so a freshly built set reads as level 7.
                unfilteredRadioButton.Checked = true;
                unfilteredRadioButton.Location = new System.Drawing.Point(243, 22);
                unfilteredRadioButton.Name = StringResources.Text98();
                unfilteredRadioButton.Size = new System.Drawing.Size(100, 23);
                unfilteredRadioButton.TabIndex = 2;
                unfilteredRadioButton.TabStop = true;
                unfilteredRadioButton.UseVisualStyleBackColor = true;
                errorsRadioButton.Text = Resources.Generic_lang.errors;
                warningsRadioButton.Text = Resources.Generic_lang.warnings;
                unfilteredRadioButton.Text = Resources.Generic_lang.unfiltered;
                toolTip.SetToolTip(this.errorsRadioButton, Resources.Generic_lang.errorsTT);
                toolTip.SetToolTip(this.warningsRadioButton,Resources.Generic_lang.warningsTT);
                toolTip.SetToolTip(this.unfilteredRadioButton, Resources.Generic_lang.unfilteredTT);
            }
            else
            {
                if ((filterGroupBox != null))
                {
                    // Keeps the group while the reports checkbox is wanted and disposes only
                    // RadioButton children.
                    if (reportsEnabled) this.RemoveFilterControls(typeof(System.Windows.Forms.RadioButton));
                    else this.RemoveFilterGroup();
                }
            }
        }

        private void EnsureFilterGroup()
        {
            // The shift runs only when the group is first created, so repeated calls do not push
            // the groups down again.
            if (filterGroupBox == null)
            {
                // Example: smtp 57 to 125, destination 262 to 330, subject prefix 331 to 399,
                // button 405 to 473, and contentPanel height 453 to 521.
                smtpGroupBox.Top += FilterGroupShift;
                destinationGroupBox.Top += FilterGroupShift;
                subjectPrefixGroupBox.Top += FilterGroupShift;
                testEmailButton.Top += FilterGroupShift;
                contentPanel.Height += FilterGroupShift;
                filterGroupBox = new System.Windows.Forms.GroupBox();
                contentPanel.Controls.Add(this.filterGroupBox);
                filterGroupBox.Enabled = true;
                filterGroupBox.Location = new System.Drawing.Point(5, 57);
                filterGroupBox.Name = StringResources.Text99();
                filterGroupBox.Size = new System.Drawing.Size(506, 63);
                filterGroupBox.TabIndex = 68;
                filterGroupBox.TabStop = false;
                filterGroupBox.Text = Resources.Generic_lang.messageFilters;
                filterGroupBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
                // Matches the use-mail box at creation, since UpdateEnabledState only covers the
                // group once it exists.
                filterGroupBox.Enabled = this.useMailCheckBox.Checked;
            }
        }

        private void RemoveFilterControls(System.Type type)
        {
            // Copies the children to an array first because disposing a control removes it from
            // its parent's collection. Matching uses the exact runtime type, so subclasses of the
            // given type are kept.
            Control[] controls = new Control[filterGroupBox.Controls.Count];
            filterGroupBox.Controls.CopyTo(controls, 0);
            foreach (Control control in controls)
            {
                if (control.GetType() == type)
                    control.Dispose();
            }
        }
        private void RemoveFilterGroup()
        {
            // Finds the group by Name among contentPanel children. The loop stops right after
            // Dispose because disposing removes the control from the collection being enumerated.
            foreach (Control control in this.contentPanel.Controls)
            {
                if (control.Name == StringResources.Text99())
                {
                    control.Dispose();
                    break;
                }
            }
            // Clears the field and undoes the 68-pixel shift, so smtpGroupBox returns from 125 to
            // 57. This must pair with exactly one earlier creation in EnsureFilterGroup.
            filterGroupBox = null;
            smtpGroupBox.Top -= FilterGroupShift;
            destinationGroupBox.Top -= FilterGroupShift;
            subjectPrefixGroupBox.Top -= FilterGroupShift;
            testEmailButton.Top -= FilterGroupShift;
            contentPanel.Height -= FilterGroupShift;
        }

        private int ReadSmtpPort()
        {
            // Only port25RadioButton is read, so a new control with neither port checked reports
            // 587.
            if (this.port25RadioButton.Checked)
                return SmtpPortPlain;
            else
                return SmtpPortSubmission;
        }

        private void WriteSmtpPort(int value)
        {
            if (value == SmtpPortPlain)
            {
                this.port25RadioButton.Checked = true;
            }
            else
            {
                this.port587RadioButton.Checked = true;
            }
        }

        private void UpdateEnabledState()
        {
            // Everything below the use-mail checkbox follows its state; the checkbox itself is
            // left alone.
            bool enabled = useMailCheckBox.Checked;
            mailServerGroupBox.Enabled = enabled;
            if (filterGroupBox != null)
                filterGroupBox.Enabled = enabled;
            smtpGroupBox.Enabled = enabled;
            destinationGroupBox.Enabled = enabled;
            subjectPrefixGroupBox.Enabled = enabled;
            testEmailButton.Enabled = enabled;

        }

        private void useMailCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateEnabledState();
            this.RaiseChanged();
        }

        private void textBox_Leave(object sender, EventArgs e)
        {
            // Text edits are reported only when a text box loses focus, not on each keystroke.
            this.RaiseChanged();

        }

        private void RaiseChanged()
        {
            if (changed != null)
            {
                // The event arguments are null, so handlers must not dereference e.
                changed(this, null);
            }
        }

        private void UpdateAuthTypeView()
        {
            // Both auth radio buttons raise this, so a switch can run it twice. Each run reads
            // only standardSmtpRadioButton.
            if (this.standardSmtpRadioButton.Checked)
            {
                port25RadioButton.Enabled = true;
                // Resets the host to the Text24 value, discarding any host typed or loaded before.
                smtpHostTextBox.Text = StringResources.Text24();
                smtpHostTextBox.ReadOnly = false;
                userNameLabel.Text = Resources.Generic_lang.smtpUserName;
                passwordLabel.Text = Resources.Generic_lang.password;
                this.tenantIdLabel.Visible = false;
                this.tenantIdTextBox.Visible = false;
            }
            else
            {
                port25RadioButton.Enabled = false;
                // Fixes the host to the Text100 value and makes it read-only. Forcing port 587
                // runs the port handler, which re-enables the credential boxes.
                smtpHostTextBox.Text = StringResources.Text100();
                smtpHostTextBox.ReadOnly = true;
                this.port587RadioButton.Checked = true;
                // The credential boxes are reused for client id and secret, and the tenant id row
                // becomes visible.
                userNameLabel.Text = Resources.Generic_lang.clientId;
                passwordLabel.Text = Resources.Generic_lang.clientSecret;
                this.tenantIdLabel.Visible = true;
                this.tenantIdTextBox.Visible = true;
            }
            this.RaiseChanged();
        }

        private void authTypeRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateAuthTypeView();
        }

        private void portRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Branches on which button raised the event, not on its Checked value, so the port-25
            // branch also runs when port 25 is being unchecked.
            if (sender == port25RadioButton)
            {
                // Overwrites user name and password with the Text24 value and disables both boxes,
                // so credentials loaded earlier are replaced.
                passwordTextBox.Text = StringResources.Text24();
                passwordTextBox.Enabled = false;
                userNameTextBox.Text = StringResources.Text24();
                userNameTextBox.Enabled = false;
            }
            else
            {
                passwordTextBox.Enabled = true;
                userNameTextBox.Enabled = true;
            }
            RaiseChanged();
        }

        private void testEmailButton_Click(object sender, EventArgs e)
        {
            // The button is tinted while TestEmailRequested handlers run synchronously and gets
            // its saved color back as soon as they return.
            Color colorCache = testEmailButton.BackColor;
            testEmailButton.BackColor = Color.LightGreen;
            TestEmailRequested?.Invoke(this, EventArgs.Empty);
            testEmailButton.BackColor = colorCache;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container when one exists; base.Dispose then handles
            // the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// mainPanel holds the title, the use-mail checkbox and an auto-scrolling scrollPanel 312
        /// high, whose contentPanel is 453 high, so the content scrolls. The groups stack at y 3,
        /// 57, 262 and 331, with the test button at 405. EnsureFilterGroup inserts the filter box
        /// at 57 and shifts the last four down. Handlers are attached after the designer sets
        /// Checked values, so the designer defaults raise no events.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainPanel = new System.Windows.Forms.Panel();
            this.scrollPanel = new System.Windows.Forms.Panel();
            this.contentPanel = new System.Windows.Forms.Panel();
            this.subjectPrefixGroupBox = new System.Windows.Forms.GroupBox();
            this.subjectPrefixTextBox = new System.Windows.Forms.TextBox();
            this.subjectPrefixLabel = new System.Windows.Forms.Label();
            this.testEmailButton = new System.Windows.Forms.Button();
            this.mailServerGroupBox = new System.Windows.Forms.GroupBox();
            this.standardSmtpRadioButton = new System.Windows.Forms.RadioButton();
            this.destinationGroupBox = new System.Windows.Forms.GroupBox();
            this.mailToTextBox = new System.Windows.Forms.TextBox();
            this.mailToLabel = new System.Windows.Forms.Label();
            this.smtpGroupBox = new System.Windows.Forms.GroupBox();
            this.userNameLabel = new System.Windows.Forms.Label();
            this.userNameTextBox = new System.Windows.Forms.TextBox();
            this.passwordLabel = new System.Windows.Forms.Label();
            this.passwordTextBox = new System.Windows.Forms.TextBox();
            this.port587RadioButton = new System.Windows.Forms.RadioButton();
            this.port25RadioButton = new System.Windows.Forms.RadioButton();
            this.mailFromTextBox = new System.Windows.Forms.TextBox();
            this.mailFromLabel = new System.Windows.Forms.Label();
            this.smtpHostTextBox = new System.Windows.Forms.TextBox();
            this.smtpPortLabel = new System.Windows.Forms.Label();
            this.smtpHostLabel = new System.Windows.Forms.Label();
            this.titleLabel = new System.Windows.Forms.Label();
            this.useMailCheckBox = new System.Windows.Forms.CheckBox();
            this.entraRadioButton = new System.Windows.Forms.RadioButton();
            this.tenantIdLabel = new System.Windows.Forms.Label();
            this.tenantIdTextBox = new System.Windows.Forms.TextBox();
            this.mainPanel.SuspendLayout();
            this.scrollPanel.SuspendLayout();
            this.contentPanel.SuspendLayout();
            this.subjectPrefixGroupBox.SuspendLayout();
            this.mailServerGroupBox.SuspendLayout();
            this.destinationGroupBox.SuspendLayout();
            this.smtpGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.mainPanel.Controls.Add(this.scrollPanel);
            this.mainPanel.Controls.Add(this.titleLabel);
            this.mainPanel.Controls.Add(this.useMailCheckBox);
            this.mainPanel.Font = new System.Drawing.Font(StringResources.Text25(), 12F);
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = StringResources.Text101();
            this.mainPanel.Size = new System.Drawing.Size(574, 388);
            this.mainPanel.TabIndex = 55;
            // 
            // scrollPanel
            // 
            this.scrollPanel.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom)));
            this.scrollPanel.AutoScroll = true;
            this.scrollPanel.Controls.Add(this.contentPanel);
            this.scrollPanel.Location = new System.Drawing.Point(19, 73);
            this.scrollPanel.Name = StringResources.Text102();
            this.scrollPanel.Size = new System.Drawing.Size(538, 312);
            this.scrollPanel.TabIndex = 63;
            // 
            // contentPanel
            // 
            this.contentPanel.Anchor = AnchorStyles.Top;
            this.contentPanel.Controls.Add(this.subjectPrefixGroupBox);
            this.contentPanel.Controls.Add(this.testEmailButton);
            this.contentPanel.Controls.Add(this.mailServerGroupBox);
            this.contentPanel.Controls.Add(this.destinationGroupBox);
            this.contentPanel.Controls.Add(this.smtpGroupBox);
            this.contentPanel.Location = new System.Drawing.Point(-5, 4);
            this.contentPanel.Name = StringResources.Text103();
            this.contentPanel.Size = new System.Drawing.Size(514, 453);
            this.contentPanel.TabIndex = 68;
            // 
            // subjectPrefixGroupBox
            // 
            this.subjectPrefixGroupBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.subjectPrefixGroupBox.Controls.Add(this.subjectPrefixTextBox);
            this.subjectPrefixGroupBox.Controls.Add(this.subjectPrefixLabel);
            this.subjectPrefixGroupBox.Location = new System.Drawing.Point(5, 331);
            this.subjectPrefixGroupBox.Name = StringResources.Text104();
            this.subjectPrefixGroupBox.Size = new System.Drawing.Size(506, 63);
            this.subjectPrefixGroupBox.TabIndex = 67;
            this.subjectPrefixGroupBox.TabStop = false;
            this.subjectPrefixGroupBox.Text = StringResources.Text105();
            // 
            // subjectPrefixTextBox
            // 
            this.subjectPrefixTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.subjectPrefixTextBox.Location = new System.Drawing.Point(151, 26);
            this.subjectPrefixTextBox.Name = StringResources.Text106();
            this.subjectPrefixTextBox.Size = new System.Drawing.Size(349, 27);
            this.subjectPrefixTextBox.TabIndex = 1;
            this.subjectPrefixTextBox.Leave += new System.EventHandler(this.textBox_Leave);
            // 
            // subjectPrefixLabel
            // 
            this.subjectPrefixLabel.AutoSize = true;
            this.subjectPrefixLabel.Location = new System.Drawing.Point(9, 29);
            this.subjectPrefixLabel.Name = StringResources.Text107();
            this.subjectPrefixLabel.Size = new System.Drawing.Size(49, 19);
            this.subjectPrefixLabel.TabIndex = 47;
            this.subjectPrefixLabel.Text = StringResources.Text108();
            // 
            // testEmailButton
            // 
            this.testEmailButton.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.testEmailButton.Location = new System.Drawing.Point(170, 405);
            this.testEmailButton.Name = StringResources.Text109();
            this.testEmailButton.Size = new System.Drawing.Size(175, 36);
            this.testEmailButton.TabIndex = 69;
            this.testEmailButton.Text = StringResources.Text110();
            this.testEmailButton.TextImageRelation = TextImageRelation.TextBeforeImage;
            this.testEmailButton.UseVisualStyleBackColor = true;
            this.testEmailButton.Click += new System.EventHandler(this.testEmailButton_Click);
            // 
            // mailServerGroupBox
            // 
            this.mailServerGroupBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.mailServerGroupBox.Controls.Add(this.entraRadioButton);
            this.mailServerGroupBox.Controls.Add(this.standardSmtpRadioButton);
            this.mailServerGroupBox.Location = new System.Drawing.Point(5, 3);
            this.mailServerGroupBox.Name = StringResources.Text111();
            this.mailServerGroupBox.Size = new System.Drawing.Size(506, 50);
            this.mailServerGroupBox.TabIndex = 64;
            this.mailServerGroupBox.TabStop = false;
            this.mailServerGroupBox.Text = StringResources.Text112();
            // 
            // standardSmtpRadioButton
            // 
            this.standardSmtpRadioButton.AutoSize = true;
            this.standardSmtpRadioButton.Checked = true;
            this.standardSmtpRadioButton.Location = new System.Drawing.Point(16, 18);
            this.standardSmtpRadioButton.Name = StringResources.Text113();
            this.standardSmtpRadioButton.Size = new System.Drawing.Size(124, 23);
            this.standardSmtpRadioButton.TabIndex = 1;
            this.standardSmtpRadioButton.Text = StringResources.Text114();
            this.standardSmtpRadioButton.UseVisualStyleBackColor = true;
            this.standardSmtpRadioButton.CheckedChanged += new System.EventHandler(this.authTypeRadioButton_CheckedChanged);
            // 
            // destinationGroupBox
            // 
            this.destinationGroupBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.destinationGroupBox.Controls.Add(this.mailToTextBox);
            this.destinationGroupBox.Controls.Add(this.mailToLabel);
            this.destinationGroupBox.Location = new System.Drawing.Point(5, 262);
            this.destinationGroupBox.Name = StringResources.Text115();
            this.destinationGroupBox.Size = new System.Drawing.Size(506, 63);
            this.destinationGroupBox.TabIndex = 66;
            this.destinationGroupBox.TabStop = false;
            this.destinationGroupBox.Text = StringResources.Text116();
            // 
            // mailToTextBox
            // 
            this.mailToTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.mailToTextBox.Location = new System.Drawing.Point(151, 26);
            this.mailToTextBox.Name = StringResources.Text117();
            this.mailToTextBox.Size = new System.Drawing.Size(348, 27);
            this.mailToTextBox.TabIndex = 1;
            this.mailToTextBox.Text = StringResources.Text118();
            this.mailToTextBox.Leave += new System.EventHandler(this.textBox_Leave);
            // 
            // mailToLabel
            // 
            this.mailToLabel.AutoSize = true;
            this.mailToLabel.Location = new System.Drawing.Point(8, 29);
            this.mailToLabel.Name = StringResources.Text119();
            this.mailToLabel.Size = new System.Drawing.Size(59, 19);
            this.mailToLabel.TabIndex = 47;
            this.mailToLabel.Text = StringResources.Text120();
            // 
            // smtpGroupBox
            // 
            this.smtpGroupBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.smtpGroupBox.Controls.Add(this.tenantIdLabel);
            this.smtpGroupBox.Controls.Add(this.tenantIdTextBox);
            this.smtpGroupBox.Controls.Add(this.userNameLabel);
            this.smtpGroupBox.Controls.Add(this.userNameTextBox);
            this.smtpGroupBox.Controls.Add(this.passwordLabel);
            this.smtpGroupBox.Controls.Add(this.passwordTextBox);
            this.smtpGroupBox.Controls.Add(this.port587RadioButton);
            this.smtpGroupBox.Controls.Add(this.port25RadioButton);
            this.smtpGroupBox.Controls.Add(this.mailFromTextBox);
            this.smtpGroupBox.Controls.Add(this.mailFromLabel);
            this.smtpGroupBox.Controls.Add(this.smtpHostTextBox);
            this.smtpGroupBox.Controls.Add(this.smtpPortLabel);
            this.smtpGroupBox.Controls.Add(this.smtpHostLabel);
            this.smtpGroupBox.Location = new System.Drawing.Point(5, 57);
            this.smtpGroupBox.Name = StringResources.Text121();
            this.smtpGroupBox.Size = new System.Drawing.Size(506, 199);
            this.smtpGroupBox.TabIndex = 65;
            this.smtpGroupBox.TabStop = false;
            this.smtpGroupBox.Text = StringResources.Text122();
            // 
            // userNameLabel
            // 
            this.userNameLabel.AutoSize = true;
            this.userNameLabel.Location = new System.Drawing.Point(9, 104);
            this.userNameLabel.Name = StringResources.Text123();
            this.userNameLabel.Size = new System.Drawing.Size(83, 19);
            this.userNameLabel.TabIndex = 51;
            this.userNameLabel.Text = StringResources.Text124();
            // 
            // userNameTextBox
            // 
            this.userNameTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.userNameTextBox.Location = new System.Drawing.Point(151, 101);
            this.userNameTextBox.Name = StringResources.Text125();
            this.userNameTextBox.Size = new System.Drawing.Size(349, 27);
            this.userNameTextBox.TabIndex = 9;
            this.userNameTextBox.Leave += new System.EventHandler(this.textBox_Leave);
            // 
            // passwordLabel
            // 
            this.passwordLabel.AutoSize = true;
            this.passwordLabel.Location = new System.Drawing.Point(9, 133);
            this.passwordLabel.Name = StringResources.Text126();
            this.passwordLabel.Size = new System.Drawing.Size(75, 19);
            this.passwordLabel.TabIndex = 49;
            this.passwordLabel.Text = StringResources.Text127();
            // 
            // passwordTextBox
            // 
            this.passwordTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.passwordTextBox.Location = new System.Drawing.Point(151, 130);
            this.passwordTextBox.Name = StringResources.Text128();
            this.passwordTextBox.PasswordChar = '*';
            this.passwordTextBox.Size = new System.Drawing.Size(348, 27);
            this.passwordTextBox.TabIndex = 10;
            this.passwordTextBox.UseSystemPasswordChar = true;
            this.passwordTextBox.Leave += new System.EventHandler(this.textBox_Leave);
            // 
            // port587RadioButton
            // 
            this.port587RadioButton.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.port587RadioButton.AutoSize = true;
            this.port587RadioButton.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.port587RadioButton.Location = new System.Drawing.Point(448, 16);
            this.port587RadioButton.Name = StringResources.Text129();
            this.port587RadioButton.Size = new System.Drawing.Size(51, 23);
            this.port587RadioButton.TabIndex = 6;
            this.port587RadioButton.TabStop = true;
            this.port587RadioButton.Text = StringResources.Text130();
            this.port587RadioButton.UseVisualStyleBackColor = true;
            this.port587RadioButton.CheckedChanged += new System.EventHandler(this.portRadioButton_CheckedChanged);
            // 
            // port25RadioButton
            // 
            this.port25RadioButton.AutoSize = true;
            this.port25RadioButton.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.port25RadioButton.Location = new System.Drawing.Point(243, 16);
            this.port25RadioButton.Name = StringResources.Text131();
            this.port25RadioButton.Size = new System.Drawing.Size(43, 23);
            this.port25RadioButton.TabIndex = 5;
            this.port25RadioButton.TabStop = true;
            this.port25RadioButton.Text = StringResources.Text132();
            this.port25RadioButton.UseVisualStyleBackColor = true;
            this.port25RadioButton.CheckedChanged += new System.EventHandler(this.portRadioButton_CheckedChanged);
            // 
            // mailFromTextBox
            // 
            this.mailFromTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.mailFromTextBox.Location = new System.Drawing.Point(151, 43);
            this.mailFromTextBox.Name = StringResources.Text133();
            this.mailFromTextBox.Size = new System.Drawing.Size(349, 27);
            this.mailFromTextBox.TabIndex = 7;
            this.mailFromTextBox.Leave += new System.EventHandler(this.textBox_Leave);
            // 
            // mailFromLabel
            // 
            this.mailFromLabel.AutoSize = true;
            this.mailFromLabel.Location = new System.Drawing.Point(9, 46);
            this.mailFromLabel.Name = StringResources.Text134();
            this.mailFromLabel.Size = new System.Drawing.Size(76, 19);
            this.mailFromLabel.TabIndex = 43;
            this.mailFromLabel.Text = StringResources.Text135();
            // 
            // smtpHostTextBox
            // 
            this.smtpHostTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.smtpHostTextBox.Location = new System.Drawing.Point(151, 72);
            this.smtpHostTextBox.Name = StringResources.Text136();
            this.smtpHostTextBox.Size = new System.Drawing.Size(349, 27);
            this.smtpHostTextBox.TabIndex = 8;
            this.smtpHostTextBox.Text = StringResources.Text137();
            this.smtpHostTextBox.Leave += new System.EventHandler(this.textBox_Leave);
            // 
            // smtpPortLabel
            // 
            this.smtpPortLabel.AutoEllipsis = true;
            this.smtpPortLabel.AutoSize = true;
            this.smtpPortLabel.Location = new System.Drawing.Point(9, 18);
            this.smtpPortLabel.Name = StringResources.Text138();
            this.smtpPortLabel.Size = new System.Drawing.Size(79, 19);
            this.smtpPortLabel.TabIndex = 41;
            this.smtpPortLabel.Text = StringResources.Text139();
            // 
            // smtpHostLabel
            // 
            this.smtpHostLabel.AutoSize = true;
            this.smtpHostLabel.Location = new System.Drawing.Point(9, 75);
            this.smtpHostLabel.Name = StringResources.Text140();
            this.smtpHostLabel.Size = new System.Drawing.Size(81, 19);
            this.smtpHostLabel.TabIndex = 39;
            this.smtpHostLabel.Text = StringResources.Text141();
            // 
            // titleLabel
            // 
            this.titleLabel.AutoSize = true;
            this.titleLabel.Font = new System.Drawing.Font(StringResources.Text25(), 26.25F);
            this.titleLabel.Location = new System.Drawing.Point(12, 4);
            this.titleLabel.Name = StringResources.Text142();
            this.titleLabel.Size = new System.Drawing.Size(200, 42);
            this.titleLabel.TabIndex = 62;
            this.titleLabel.Text = StringResources.Text143();
            // 
            // useMailCheckBox
            // 
            this.useMailCheckBox.Anchor = AnchorStyles.Top;
            this.useMailCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.useMailCheckBox.Location = new System.Drawing.Point(19, 44);
            this.useMailCheckBox.Name = StringResources.Text144();
            this.useMailCheckBox.Size = new System.Drawing.Size(521, 23);
            this.useMailCheckBox.TabIndex = 0;
            this.useMailCheckBox.Text = StringResources.Text145();
            this.useMailCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.useMailCheckBox.UseVisualStyleBackColor = true;
            this.useMailCheckBox.CheckedChanged += new System.EventHandler(this.useMailCheckBox_CheckedChanged);
            // 
            // entraRadioButton
            // 
            this.entraRadioButton.AutoSize = true;
            this.entraRadioButton.Location = new System.Drawing.Point(162, 18);
            this.entraRadioButton.Name = StringResources.Text146();
            this.entraRadioButton.Size = new System.Drawing.Size(102, 23);
            this.entraRadioButton.TabIndex = 2;
            this.entraRadioButton.Text = StringResources.Text147();
            this.entraRadioButton.UseVisualStyleBackColor = true;
            this.entraRadioButton.CheckedChanged += new System.EventHandler(this.authTypeRadioButton_CheckedChanged);
            // 
            // tenantIdLabel
            // 
            this.tenantIdLabel.AutoSize = true;
            this.tenantIdLabel.Location = new System.Drawing.Point(9, 162);
            this.tenantIdLabel.Name = StringResources.Text148();
            this.tenantIdLabel.Size = new System.Drawing.Size(75, 19);
            this.tenantIdLabel.TabIndex = 53;
            this.tenantIdLabel.Text = StringResources.Text149();
            // 
            // tenantIdTextBox
            // 
            this.tenantIdTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.tenantIdTextBox.Location = new System.Drawing.Point(151, 159);
            this.tenantIdTextBox.Name = StringResources.Text150();
            this.tenantIdTextBox.Size = new System.Drawing.Size(348, 27);
            this.tenantIdTextBox.TabIndex = 11;
            this.tenantIdTextBox.Leave += new System.EventHandler(this.textBox_Leave);
            // 
            // MailSettingsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.mainPanel);
            this.Name = StringResources.Text151();
            this.Size = new System.Drawing.Size(574, 388);
            this.mainPanel.ResumeLayout(false);
            this.mainPanel.PerformLayout();
            this.scrollPanel.ResumeLayout(false);
            this.contentPanel.ResumeLayout(false);
            this.subjectPrefixGroupBox.ResumeLayout(false);
            this.subjectPrefixGroupBox.PerformLayout();
            this.mailServerGroupBox.ResumeLayout(false);
            this.mailServerGroupBox.PerformLayout();
            this.destinationGroupBox.ResumeLayout(false);
            this.destinationGroupBox.PerformLayout();
            this.smtpGroupBox.ResumeLayout(false);
            this.smtpGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
