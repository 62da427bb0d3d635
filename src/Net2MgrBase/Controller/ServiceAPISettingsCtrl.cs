/*
 * Binds the service API settings (interface type, port, user name, password, SSL protocol,
 * certificate file and certificate password) to a hidden panel on the host form, and reports
 * validity to listeners after every panel change. On save it copies the panel values into the
 * settings object and then applies them to Windows: it rewrites the inbound firewall rule and
 * moves the URL ACL entry from the old address to the new one through NetshRunner. Init must run
 * before IsChanged, because IsChanged compares panel values against the settings. The panel's
 * certificate-check button imports the certificate file and shows its details.
 */
using A;
using App.MailSettings;
using Dialogs;
using Net2Base.DAO;
using Net2MgrBase.Resources;
using NetworkUtils;
using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;

namespace Net2MgrBase.Controller
{
    public class ServiceAPISettingsCtrl : I_Controller
    {
        private ServiceApiSettingsPanel m_panel;
        private ServiceApiSettings m_settings;
        private static readonly log4net.ILog m_logger = log4net.LogManager.GetLogger("ServiceAPISettingsCtrl");
        public event Net2MgrBase.Controller.BoolValueChangeHandler OnValidityChanged;
        public bool MustBeConcealed { get; set; }

        /// <summary>
        /// The panel is added to the form at a fixed position and anchored on all four sides, so it
        /// resizes with the form. It starts hidden until Activate shows it.
        /// </summary>
        public ServiceAPISettingsCtrl(System.Windows.Forms.Form baseForm, ServiceApiSettings settings, System.Windows.Forms.ToolTip tooltip)
        {
            m_settings = settings;

            m_panel = new ServiceApiSettingsPanel(tooltip);
            m_panel.CertificateCheckRequested += this.HandleCheckCertificate;
            // SettingsChanged reaches listeners only through HandleChange, which turns every panel
            // edit into an OnValidityChanged event.
            m_panel.SettingsChanged += this.HandleChange;

            baseForm.Controls.Add(m_panel);
            m_panel.Location = new System.Drawing.Point(38, 68);
            m_panel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            m_panel.Visible = false;
        }

        public void WriteSettings()
        {
            // The previous interface and port are read before the settings are overwritten because
            // DeleteACL needs the old address. If they were read after the assignments, the new
            // reservation would be deleted instead of the old one.
            ServiceAPIInterfaceType orgApiInterface = m_settings.InputServiceAPIInterface;
            int orgPort = m_settings.InputServiceAPIPort;

            m_settings.InputServiceAPIInterface = m_panel.ServiceApiInterface;
            m_settings.InputServiceAPIPort = m_panel.Port;
            m_settings.ServiceAPIUserName = m_panel.UserName;
            m_settings.ServiceAPIPassword = m_panel.Password;
            m_settings.ServiceAPISslProtocol = m_panel.SslProtocol;
            m_settings.ServiceAPICertFile = m_panel.CertFile;
            m_settings.ServiceAPICertPassword = m_panel.CertPassword;

            // The steps run in this order: firewall rule, then removal of the old URL ACL, then
            // the new one. Each step handles its own failures, so a failed firewall change does
            // not stop the ACL steps.
            ConfigureFirewall(m_settings.InputServiceAPIPort, m_settings.InputServiceAPIInterface);
            DeleteACL(orgApiInterface, orgPort);
            SetACL(m_settings.InputServiceAPIInterface, m_settings.InputServiceAPIPort);
        }

        public void Init()
        {
            m_panel.ServiceApiInterface = m_settings.InputServiceAPIInterface;
            m_panel.Port = m_settings.InputServiceAPIPort;
            m_panel.UserName = m_settings.ServiceAPIUserName;
            m_panel.Password = m_settings.ServiceAPIPassword;
            m_panel.SslProtocol = m_settings.ServiceAPISslProtocol;
            m_panel.CertFile = m_settings.ServiceAPICertFile;
            m_panel.CertPassword = m_settings.ServiceAPICertPassword;
        }

        public void Activate()
        {
            m_panel.Visible = true;
        }

        public void DeActivate()
        {
            m_panel.Visible = false;
        }

        /// <summary>
        /// For any interface other than None, the certificate file, certificate password, user name
        /// and password must all be non-blank. Port and SSL protocol are not checked. When the
        /// interface is None, any input is accepted.
        /// </summary>
        public bool IsValid()
        {
            if (m_panel.ServiceApiInterface != ServiceAPIInterfaceType.None)
            {
                if (string.IsNullOrWhiteSpace(m_panel.CertFile) || string.IsNullOrWhiteSpace(m_panel.CertPassword)
                    || string.IsNullOrWhiteSpace(m_panel.UserName) || string.IsNullOrWhiteSpace(m_panel.Password))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns false only when every panel field equals its stored value. String fields use
        /// ordinal Equals, so a difference in letter case alone counts as a change.
        /// </summary>
        public bool IsChanged()
        {
            if (m_panel.ServiceApiInterface == m_settings.InputServiceAPIInterface 
                && m_panel.Port == m_settings.InputServiceAPIPort
                && m_panel.UserName.Equals(m_settings.ServiceAPIUserName)
                && m_panel.Password.Equals(m_settings.ServiceAPIPassword)
                && m_panel.SslProtocol.Equals(m_settings.ServiceAPISslProtocol)
                && m_panel.CertFile.Equals(m_settings.ServiceAPICertFile)
                && m_panel.CertPassword.Equals(m_settings.ServiceAPICertPassword))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The executable path starts from the executing assembly's CodeBase URI. It is unescaped
        /// so that percent-encoded characters such as spaces come back, and then the directory is
        /// joined with the application name plus .exe.
        /// </summary>
        private void ConfigureFirewall(int port, ServiceAPIInterfaceType apiInterface)
        {
            string applicationName = AppIdentity.GetApplicationName();
            var uriBuilder = new UriBuilder(Assembly.GetExecutingAssembly().CodeBase);
            String path = Path.Combine(Path.GetDirectoryName(Uri.UnescapeDataString(uriBuilder.Path)), applicationName + ".exe");

            String ruleName = applicationName + " Service API In";

            Firewall objFirewall = new Firewall();
            // For HTTPS, any rule with the same name is removed before the new one is added, so a
            // port change replaces the rule instead of creating a second one. For HTTP and None,
            // the rule is only removed. In both branches a failure shows a message box but does
            // not throw.
            if (apiInterface == ServiceAPIInterfaceType.HTTPS)
            {
                m_logger.DebugFormat("Adding firewall rule '{0}': TCP Port '{1}', path '{2}'.", ruleName, port, path);
                objFirewall.RemoveRule(ruleName);
                if (!objFirewall.AddInBoundRule(ruleName, Firewall.Protocol.TCP, port.ToString(), "", path, false))
                {
                    m_logger.ErrorFormat("Configuring firewall failed: {0}", objFirewall.LastError);
                    System.Windows.Forms.MessageBox.Show(Generic_lang.serviceAPIConfigFirewallFailed + " " + objFirewall.LastError);
                }
            }
            else
            {
                m_logger.DebugFormat("Removing firewal rule '{0}'.", ruleName);
                if (!objFirewall.RemoveRule(ruleName))
                {
                    m_logger.ErrorFormat("Configuring firewall failed: {0}", objFirewall.LastError);
                    System.Windows.Forms.MessageBox.Show(Generic_lang.serviceAPIConfigFirewallFailed + " " + objFirewall.LastError);
                }
            }
        }

        /// <summary>
        /// A non-zero netsh status is turned into an exception only so that it reaches the same
        /// catch. Failures here are logged as warnings and are never shown to the user.
        /// </summary>
        private void DeleteACL(ServiceAPIInterfaceType apiInterface, int port)
        {
            string address = GetACLAddress(apiInterface, port);
            m_logger.DebugFormat("Deleting ACL for '{0}'", address);
            try
            {
                int status = NetshRunner.DeleteAclWcf(address);
                if (status != 0)
                {
                    throw new Exception(string.Format(Generic_lang.netshResult, status));
                }
            }
            catch (Exception ex)
            {
                m_logger.WarnFormat("Deleting ACL failed: {0}", ex.Message);
            }
        }

        /// <summary>
        /// No call is made when GetACLAddress returns null, which happens for None. Unlike
        /// DeleteACL, a failure here is shown in a warning message box.
        /// </summary>
        private void SetACL(ServiceAPIInterfaceType apiInterface, int port)
        {
            string address = GetACLAddress(apiInterface, port);

            if(address != null)
            {
                m_logger.DebugFormat("Setting ACL for '{0}'", address);
                try
                {
                    int status = NetshRunner.AddUrlAcl(address);
                    if (status != 0)
                    {
                        throw new Exception(string.Format(Generic_lang.netshResult, status));
                    }
                }
                catch (Exception ex)
                {
                    m_logger.ErrorFormat("Setting ACL failed: {0}", ex.Message);
                    System.Windows.Forms.MessageBox.Show(Generic_lang.setACLFailed + " " + ex.Message, Generic_lang.error, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        private string GetACLAddress(ServiceAPIInterfaceType apiInterface, int port)
        {
            string address = null;
            switch (apiInterface)
            {
                case ServiceAPIInterfaceType.HTTP:
                    address = string.Format(@"http://localhost:{0}/", port);
                    break;

                case ServiceAPIInterfaceType.HTTPS:
                    address = string.Format(@"https://+:{0}/", port);
                    break;

                default:
                    break;
            }

            return address;
        }

        /// <summary>
        /// Imports every certificate in the file using the panel's password, then lists the
        /// subject, issuer and expiry date of each in one information box. A missing file, a wrong
        /// password or an unreadable format throws, and the exception message is shown in an error
        /// box instead. PersistKeySet asks for the imported private keys to be persisted.
        /// </summary>
        private void HandleCheckCertificate(object sender, EventArgs eventArgs)
        {
            try
            {
                X509Certificate2Collection certCollection = new X509Certificate2Collection();
                certCollection.Import(m_panel.CertFile, m_panel.CertPassword, X509KeyStorageFlags.PersistKeySet);

                StringBuilder sb = new StringBuilder();
                foreach (X509Certificate2 cert in certCollection)
                {
                    sb.Append("--- " + Generic_lang.certificate + " ---\r\n");
                    sb.Append("  " + Generic_lang.subject + ": " + cert.Subject + "\r\n");
                    sb.Append("  " + Generic_lang.issuer + ": " + cert.Issuer + "\r\n");
                    sb.Append("  " + Generic_lang.expires + ": " + cert.GetExpirationDateString() + "\r\n");
                }
                System.Windows.Forms.MessageBox.Show(sb.ToString(), Generic_lang.info, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, Generic_lang.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Raises OnValidityChanged with the current validity on every panel change, even when the
        /// validity did not change.
        /// </summary>
        private void HandleChange(object sender, EventArgs e)
        {
            OnValidityChanged?.Invoke(this, IsValid());
        }
    }
}
