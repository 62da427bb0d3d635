/*
 * Binds a mail settings panel to the settings object. The constructor copies the stored SMTP
 * values into the panel, and the panel's change event then re-evaluates validity and reports when
 * the use-mail switch flips. Until WriteSettings copies everything back, the panel holds the
 * working values. IsChanged compares those values with the stored ones, while IsValid, the getters
 * and the test mail all read the panel. The mandatory flag and the filter and report sections are
 * switched from outside through write-only properties.
 */
using System.Windows.Forms;
using System;
using Net2MgrBase.Resources;
using System.Reflection;
using a;

using log4net;

using App.MailSettings;

namespace Net2MgrBase.Controller
{
    /// <summary>
    /// Controller for the mail settings panel.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class MailSettingsCtrl<T> : I_Controller where T : Dialogs.AppSettings
    {
        /// <summary>
        /// Last seen state of the use-mail checkbox, kept so HandleSomeChanged raises
        /// OnMailHandlingEnabledChanged only when the state actually flips.
        /// </summary>
        private bool m_useMail = false;
        private bool m_mailIsMandatory = false;
        private T m_settings;
        private MailSettingsControl m_panel;
        public event BoolValueChangeHandler OnValidityChanged;
        public event BoolValueChangeHandler OnMailHandlingEnabledChanged;

        /// <summary>
        /// Setting this locks or unlocks the panel directly. The constructor reads only the field
        /// value it holds when the constructor runs.
        /// </summary>
        public bool MailSettingIsMandatory
        {
            set
            {
                this.m_mailIsMandatory = value;
                if (this.m_panel != null)
                    this.m_panel.SetMailSettingsLocked(value);
            }
        }

        public bool MustBeConcealed { get; set; }

        /// <summary>
        /// Write-only. Enabling the filter section also reloads the stored filter level into the
        /// panel, while disabling it leaves the level as it was.
        /// </summary>
        public bool MailFiltersEnabled
        {
            set
            {
                this.m_panel.SetFilteringEnabled(value);
                if (value)
                    this.m_panel.SetFilterLevel(this.m_settings.GetMailFilterLevel());
            }
        }

        /// <summary>
        /// Same pattern as MailFiltersEnabled, for the report section and its stored report state.
        /// </summary>
        public bool MailReportLevelsEnabled
        {
            set
            {
                this.m_panel.SetReportsEnabled(value);
                if (value)
                    this.m_panel.SetReportsState(this.m_settings.GetMailReportState());
            }
        }

        protected static readonly ILog m_logger = LogManager.GetLogger("MailSettingsCtrl");

        public MailSettingsCtrl(Form baseForm,
                                T settings, ToolTip tooltip)
        {
            m_settings = settings;
            m_panel = new MailSettingsControl(tooltip);
            m_panel.SetAuthType(m_settings.GetMailServerKind());
            m_panel.SetSmtpPort(m_settings.GetSmtpPort()); // smtp port
            m_panel.SetSmtpHost(m_settings.GetSmtpHost());
            m_panel.SetMailFrom(m_settings.GetMailFrom());
            m_panel.SetMailTo(m_settings.GetMailTo());
            m_panel.SetUserName(m_settings.GetSmtpUserName());
            m_panel.SetPassword(m_settings.GetSmtpPassword());
            m_panel.SetTenantId(m_settings.GetTenantId());
            m_panel.SetSubjectPrefix(m_settings.GetSubjectPrefix());
            m_panel.AddChanged(new EventHandler(HandleSomeChanged));
            m_panel.TestEmailRequested += new System.EventHandler(this.SendTestEmail);
            // When mail is mandatory, use-mail is forced on and the panel is locked. Otherwise the
            // checkbox and m_useMail both take the stored value.
            if ( m_mailIsMandatory  )
            {
                m_panel.SetMailSettingsLocked(true);
                m_useMail = true;
            }
            else {
                m_panel.SetUseMail(m_settings.GetUseMail());
                m_useMail = m_settings.GetUseMail();

            }
            baseForm.Controls.Add(m_panel);
            m_panel.Location = new System.Drawing.Point(38, 68);
            m_panel.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right) | AnchorStyles.Top) | AnchorStyles.Left;
            m_panel.Visible = false;
        }

        /// <summary>
        /// Raises OnMailHandlingEnabledChanged only when the checkbox differs from m_useMail.
        /// OnValidityChanged is raised on every change, with the current IsValid result.
        /// </summary>
        private void HandleSomeChanged(object sender, EventArgs e)
        {
            if (this.m_useMail != this.m_panel.GetUseMail())
            {
                this.m_useMail = this.m_panel.GetUseMail();
                if (this.OnMailHandlingEnabledChanged != null)
                    this.OnMailHandlingEnabledChanged(this, this.m_useMail);
            }
            if (this.OnValidityChanged != null)
            { this.OnValidityChanged(this, IsValid()); }

        }

        /// <summary>
        /// With mail turned off, every field is ignored and the page is valid, and an empty auth
        /// type always fails. Port 25 needs only host, recipient and sender. Any other port, say
        /// 587, also needs user name and password. It also needs a tenant ID unless the auth type
        /// is exactly "smtp", and that comparison is case-sensitive.
        /// </summary>
        public bool IsValid()
        {
            if (!m_panel.GetUseMail())
                return true;

            // validation for mail setting panel
            string tempStr = m_panel.GetAuthType();
            if (string.IsNullOrWhiteSpace(tempStr))
                return false;

            if (this.m_panel.GetSmtpPort() == 25)
                return (!string.IsNullOrWhiteSpace(m_panel.GetSmtpHost()) &&
                        !string.IsNullOrWhiteSpace(m_panel.GetMailTo()) &&
                        !string.IsNullOrWhiteSpace(m_panel.GetMailFrom()));
            else
                return  ( !string.IsNullOrWhiteSpace(m_panel.GetSmtpHost()) &&
                          !string.IsNullOrWhiteSpace(m_panel.GetMailTo()) &&
                          !string.IsNullOrWhiteSpace(m_panel.GetMailFrom()) &&
                          !string.IsNullOrWhiteSpace(m_panel.GetUserName()) &&
                          !string.IsNullOrWhiteSpace(m_panel.GetPassword()) &&
                          (tempStr.Equals("smtp") || !string.IsNullOrWhiteSpace(m_panel.GetTenantId()))
                        );
        }

        public void Init()
        {
            // Nothing to do here
        }

        public void Activate()
        {
            m_panel.Visible = true;
            m_logger.Debug("Activated.");
        }

        public void DeActivate()
        {
            m_panel.Visible = false;
        }

        /// <summary>
        /// Any difference in the ten basic fields counts as a change. Filter and report differences
        /// count only while that section is enabled on the panel; with a section disabled, its
        /// stored level or state is not compared.
        /// </summary>
        public bool IsChanged()
        {
            bool retVal = m_panel.GetUseMail() != m_settings.GetUseMail() ||
                          !m_panel.GetSmtpHost().Equals(m_settings.GetSmtpHost()) ||
                          m_panel.GetSmtpPort() != m_settings.GetSmtpPort() ||
                          !m_panel.GetMailFrom().Equals(m_settings.GetMailFrom()) ||
                          !m_panel.GetAuthType().Equals(m_settings.GetMailServerKind()) ||
                          !m_panel.GetMailTo().Equals(m_settings.GetMailTo()) ||
                          !m_panel.GetSubjectPrefix().Equals(m_settings.GetSubjectPrefix()) ||
                          !m_panel.GetUserName().Equals(m_settings.GetSmtpUserName()) ||
                          !m_panel.GetPassword().Equals(m_settings.GetSmtpPassword()) ||
                          !m_panel.GetTenantId().Equals(m_settings.GetTenantId());

            if (m_panel.IsFilteringEnabled())
            {
                retVal = retVal || m_settings.GetMailFiltering() != m_panel.IsFilteringEnabled() || 
                                   m_settings.GetMailFilterLevel() != m_panel.GetFilterLevel();
            }
            if (m_panel.IsReportsEnabled())
            {
                retVal = retVal || m_settings.GetMailReports() != m_panel.IsReportsEnabled() ||
                                   m_settings.GetMailReportState() != m_panel.GetReportsState();
            }
            m_logger.DebugFormat("IsChanged() -> {0}.", retVal);
            return retVal;
        }

        /// <summary>
        /// Filter level and report state are written even when their sections are disabled, so the
        /// stored values take whatever the panel holds.
        /// </summary>
        public void WriteSettings()
        {
            m_settings.SetUseMail(m_panel.GetUseMail());
            m_settings.SetSmtpHost(m_panel.GetSmtpHost());
            m_settings.SetSmtpPort(m_panel.GetSmtpPort());
            m_settings.SetSmtpUserName(m_panel.GetUserName());
            m_settings.SetSmtpPassword(m_panel.GetPassword());
            m_settings.SetMailFrom(m_panel.GetMailFrom());
            m_settings.SetMailServerKind(m_panel.GetAuthType());
            m_settings.SetMailTo(m_panel.GetMailTo());
            m_settings.SetTenantId(m_panel.GetTenantId());
            m_settings.SetSubjectPrefix(m_panel.GetSubjectPrefix());

            m_settings.SetMailReports(m_panel.IsReportsEnabled());
            m_settings.SetMailFiltering(m_panel.IsFilteringEnabled());
            m_settings.SetMailFilterLevel(m_panel.GetFilterLevel());
            m_settings.SetMailReportState(m_panel.GetReportsState());

            m_logger.DebugFormat("WriteSettings() use mail: {0}.", m_panel.GetUseMail());
        }

        /// <summary>
        /// These getters return the panel's unsaved values, not the stored settings.
        /// </summary>
        public bool IsMailEnabled()
        {
            return m_panel.GetUseMail();
        }

        public string GetSmtpUserName()
        {
            return m_panel.GetUserName();
        }

        public string GetSmtpPassWord()
        {
            return m_panel.GetPassword();
        }

        public string GetMailFromName()
        {
            return m_panel.GetMailFrom();
        }

        /// <summary>
        /// Sends with the panel's current values, so a test can run before anything is saved. The
        /// subject is the prefix followed by the test subject, and the body is formatted with the
        /// entry assembly's name. The success box appears only after the using block has ended. Any
        /// exception from sending is shown as an error instead.
        /// </summary>
        private void SendTestEmail(object sender, EventArgs e)
        {
            string appName = Assembly.GetEntryAssembly().GetName().Name;

             try
            {
                using (new A.WaitCursor())
                {
                    MailSender.Send(m_panel.GetMailTo(),
                        m_panel.GetMailFrom(),
                        (m_panel.GetSubjectPrefix() + Generic_lang.subjTestEmail),
                        string.Format(Generic_lang.bodyTestEmail, appName),
                        m_panel.GetAuthType(),
                        m_panel.GetTenantId(),
                        m_panel.GetUserName(),
                        m_panel.GetPassword(),
                        m_panel.GetSmtpHost(),
                        m_panel.GetSmtpPort());
                }
                Net2Base.Generic.FlexibleMessageBox.Show(Generic_lang.testEmailSent, Generic_lang.mbSuccess, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            }
            catch (Exception ex)
            {
                Net2Base.Generic.FlexibleMessageBox.Show(ex.Message, Generic_lang.mbErrorMessage, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
