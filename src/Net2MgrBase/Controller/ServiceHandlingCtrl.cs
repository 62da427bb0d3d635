/*
 * Drives the service control panel for an application whose settings derive from AppSettings. It
 * checks the licence and the service installation, shows whether the service runs, and starts or
 * stops it on request. It also offers a link to the web application and an optional button that
 * launches a web server manager executable. The cached m_serviceIsRunning flag decides whether a
 * click stops or starts the service and whether the link text appears; ShowServiceStatus refreshes
 * it from ServiceController after every toggle. ServiceController and LicenceController must be
 * assigned before Init runs, and setting LicenceType runs Init again.
 */
using a;
using App.MailSettings;
using Dialogs;
using Net2Base.Generic;
using Net2MgrBase.Properties;
using Net2MgrBase.Resources;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Net2MgrBase.Controller
{
    public class ServiceHandlingCtrl<T> : I_Controller where T : AppSettings
    {
        protected static readonly log4net.ILog m_logger = log4net.LogManager.GetLogger("ServiceHandlingCtrl");
        protected T m_settings;
        protected ServiceControlPanel m_panel;
        protected LicenceKind m_licenceType;

        private Form m_baseForm;
        /// <summary>
        /// Stays null when the manager executable is not found during construction. That keeps its
        /// button hidden and makes its click handler do nothing.
        /// </summary>
        private string m_LORDATORWebServerMgrPath;
        /// <summary>
        /// When true, CheckLicence accepts without asking the licence controller.
        /// </summary>
        private bool m_isFreeType;
        private string m_WebAppURL;
        /// <summary>
        /// Cached running state, written by ShowServiceStatus, StartService and StopService. It
        /// chooses between start and stop on a click and decides whether the web app link is shown.
        /// </summary>
        protected bool m_serviceIsRunning;

        public event EventHandler OnSaveSettingsRequested;
        public event BoolValueChangeHandler OnActivityStartStop;

        public LicenceKind LicenceType
        {
            // Setting the licence type runs Init again immediately, so the panel can become
            // disabled or re-enabled right away.
            set { UpdateLicenceType(value); }
        }
        public Net2MgrBase.Controller.I_ServiceControl ServiceController { get; set; }

        public Net2MgrBase.Controller.I_LicenceControl LicenceController { get; set; }
        public bool MustBeConcealed { get; set; }

        public string WebAppURL
        {
            get { return m_WebAppURL; }
            set
            {
                // Storing the URL refreshes the link at once, but the link only shows the URL
                // while the service is believed to be running.
                m_WebAppURL = value;
                UpdateWebApp();
            }
        }
        public System.Drawing.Image WebAppImage
        {
            set {
                // A null image is ignored here, while ActiveImage and StoppedImage pass null
                // through to the panel.
                if (null != m_panel && null != value)
                    m_panel.SetWebAppIcon(value);
            }
        }
        public System.Drawing.Image ActiveImage
        {
            set {
                if (null != m_panel)
                    m_panel.SetRunningImage(value);
            }
        }
        public System.Drawing.Image StoppedImage
        {
            set {
                if (null != m_panel)
                    m_panel.SetStoppedImage(value);
            }
        }

        /// <summary>
        /// The default running and stopped images come from resources and can be replaced later
        /// through ActiveImage and StoppedImage. The manager executable is looked up only when its
        /// button is requested visible. The autostart checkbox starts from the stored
        /// ServiceAutostart value.
        /// </summary>
        public ServiceHandlingCtrl(System.Windows.Forms.Form baseForm, T settings, System.Windows.Forms.ToolTip tooltip, bool showWebServerStartButton = false, bool isFreeType = false)
        {
            m_settings = settings;
            m_licenceType = m_settings.LicenceType;
            m_isFreeType = isFreeType;

            m_baseForm = baseForm;
            m_panel = new ServiceControlPanel(tooltip);
            m_panel.AddStartStopRequested(HandleStartStopService);
            m_panel.SetStoppedImage(Properties.Resources.Stopped);
            m_panel.SetRunningImage(Properties.Resources.Active);
            m_panel.AddWebAppOpened(HandleOpenBrowser);
            m_panel.SetWebServerVisible(showWebServerStartButton);
            if (m_panel.IsWebServerVisible())
            {
                m_panel.AddWebServerOpened(HandleStartLORDATORWebServerMgr);
                CheckForLORDATORWebServerMgr();
            }
            m_panel.SetDelayedStart(settings.ServiceAutostart);

            baseForm.Controls.Add(m_panel);
            m_panel.Location = new System.Drawing.Point(38, 68);
            m_panel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            m_panel.Visible = false;
        }

        public void WriteSettings()
        {
            m_settings.ServiceAutostart = m_panel.IsDelayedStartChecked();
        }

        /// <summary>
        /// Virtual so that derived controllers can change the rule. Free builds always pass;
        /// otherwise LicenceController decides for the current m_licenceType.
        /// </summary>
        protected virtual bool CheckLicence()
        {
            if (m_isFreeType)
                return true;

            return LicenceController.IsLicensed(m_licenceType);
        }

        public void Init()
        {
            //--- Check the licence for the configured functionality first
            if (!CheckLicence())
            {
                // When the licence check fails, the panel is disabled and the service state is
                // never queried, so m_serviceIsRunning keeps whatever value it had before.
                m_panel.SetStatusText(Generic_lang.applicationNotLicenced);
                m_panel.Enabled = false;
                return;
            }

            //--- Check if the service is installed correctly, since this is called on aplication start
            if (!ServiceController.IsServiceInstalled())
            {
                // When the service is missing, the user is told to reinstall it. The panel is then
                // disabled, shown as stopped, and the start/stop text is set to unknown.
                FlexibleMessageBox.Show(string.Format(Generic_lang.reinstallService, ServiceController.GetFriendlyName()),
                    Generic_lang.installationError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_panel.SetStartStopText(Generic_lang.unknown);
                m_panel.Enabled = false;
                m_serviceIsRunning = false;
                m_panel.SetStatusText(Generic_lang.serviceNotInstalled);
                m_panel.SetRunningState(false);
                return;
            }
            ShowServiceStatus();//Calls UpdateWebApp()
        }

        private void UpdateLicenceType(LicenceKind licenceType)
        {
            m_licenceType = licenceType;
            m_logger.DebugFormat("Licence type set to: {0}.", GetLicenceTypeAsString());
            Init();
        }

        /// <summary>
        /// Formats the InstalledLicenceKind from the settings in the current application language;
        /// it does not read m_licenceType.
        /// </summary>
        public string GetLicenceTypeAsString()
        {
            return new LicenceKindFormatter(m_settings.InstalledLicenceKind).Format(AppSettings.Language);
        }

        /// <summary>
        /// Passing true disables the panel for the duration of an operation, and passing false
        /// enables it again. The same flag is forwarded to OnActivityStartStop listeners.
        /// </summary>
        private void ActivityStartStop(bool start)
        {
            m_panel.Enabled = !start;
            OnActivityStartStop?.Invoke(this, start);
        }

        /// <summary>
        /// Enables the panel again and queries the real service state. After a start or stop, this
        /// overrides whatever value the cached flag was given.
        /// </summary>
        protected void ShowServiceStatus()
        {
            m_panel.Enabled = true;
            if (ServiceController.IsServiceRunning())
            {
                m_panel.SetStatusText(Generic_lang.serviceIsRunning);
                m_panel.SetRunningState(true);
                m_serviceIsRunning = true;
                m_panel.SetStartStopText(Generic_lang.stopService);
                m_logger.Debug("CheckServiceStatus() Service is running now.");
            }
            else
            {
                m_panel.SetStatusText(Generic_lang.serviceIsStopped);
                m_panel.SetRunningState(false);
                m_serviceIsRunning = false;
                m_panel.SetStartStopText(Generic_lang.startService);
                m_logger.Debug("CheckServiceStatus() Service is stopped now.");
            }
            UpdateWebApp();
        }

        public bool EnableLORDATORWebServerMgr
        {
            // The button appears only when it is requested and the manager executable was found
            // during construction; setting true without a found path keeps it hidden.
            set { m_panel.SetWebServerVisible(value && !string.IsNullOrEmpty(m_LORDATORWebServerMgrPath)); }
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

        public bool IsValid()
        {
            return true;
        }

        public bool IsChanged()
        {
            // Only the autostart checkbox is compared, which matches the single value
            // WriteSettings stores.
            return (m_settings.ServiceAutostart != m_panel.IsDelayedStartChecked());
        }

        /// <summary>
        /// The choice between stop and start uses the cached flag, not a fresh query. StartService
        /// and StopService then check the real state and show an information box if it already
        /// matches the request.
        /// </summary>
        protected void HandleStartStopService(object sender, EventArgs e)
        {
            m_logger.Debug("HandleStartStopService() called.");
            if (m_serviceIsRunning)
                StopService();
            else
            {
                OnSaveSettingsRequested(this, null); // save settings that may have been changed so that they are active when service is saved. 
                StartService();
            }
            ShowServiceStatus();
        }

        protected void HandleOpenBrowser(object sender, EventArgs e)
        {
            m_logger.Debug("HandleOpenBrowser() called on " + m_WebAppURL);
            // A URL that does not contain localhost is rewritten to point at localhost before it
            // opens. Process.Start with a URL opens it in the default handler.
            if (!String.IsNullOrEmpty(m_WebAppURL))
            {
                string openUrl = m_WebAppURL;
                if (!m_WebAppURL.Contains("localhost"))
                    openUrl = GetLocalHostURL(m_WebAppURL);

                Process.Start(openUrl);
            }
        }

        private string GetLocalHostURL(string url)
        {
            var tmp = new Uri(url);
            return $"{tmp.Scheme}://localhost:{tmp.Port}{tmp.AbsolutePath}";
        }



        protected void HandleStartLORDATORWebServerMgr(object sender, EventArgs e)
        {
            m_logger.Debug("HandleStartLORDATORWebServerMgr() called on " + m_LORDATORWebServerMgrPath);
            // Launches the manager with the -c argument, or does nothing when no path was found.
            if (!String.IsNullOrEmpty(m_LORDATORWebServerMgrPath))
                Process.Start(m_LORDATORWebServerMgrPath, "-c");
        }

        protected void UpdateWebApp()
        {
            // The link text is the URL only while the service is believed to be running; otherwise
            // null is passed.
            m_panel.SetLinkText(m_serviceIsRunning ?  m_WebAppURL : null);
        }

        /// <summary>
        /// Virtual so that derived controllers can override it. The panel is disabled during the
        /// start call, and the finally block enables it again whether the start succeeded or
        /// failed. On failure the flag is set to false and the error is shown.
        /// </summary>
        protected virtual void StartService()
        {
            if (ServiceController.IsServiceRunning())
            {
                FlexibleMessageBox.Show(string.Format(Generic_lang.serviceIsAlreadyRunning, ServiceController.GetFriendlyName()), Generic_lang.wrongState, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {
                ActivityStartStop(true);
                m_logger.Debug("Start Service called.");
                ServiceController.StartService();
                m_serviceIsRunning = true;
                m_logger.Debug("Service is started now.");
            }
            catch (Exception ex)
            {
                FlexibleMessageBox.Show(string.Format(Generic_lang.couldNotStartService, ex.Message), Generic_lang.mbErrorMessage, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                m_serviceIsRunning = false;
                m_logger.WarnFormat("Exception during start service. Message: {0}.", ex.Message);
            }
            finally
            {
                ActivityStartStop(false);
            }
        }

        /// <summary>
        /// Unlike StartService, the panel is not disabled during the stop call. On failure the flag
        /// stays true, so the button keeps offering stop.
        /// </summary>
        private void StopService()
        {
            if (!ServiceController.IsServiceRunning())
            {
                FlexibleMessageBox.Show(string.Format(Generic_lang.serviceAlreadyStopped, ServiceController.GetFriendlyName()), Generic_lang.wrongState, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            try
            {
                m_logger.Debug("Stop Service called.");
                ServiceController.StopService();
                m_serviceIsRunning = false;
                m_logger.Debug("Service is stopped now.");
            }
            catch (Exception ex)
            {
                FlexibleMessageBox.Show(string.Format(Generic_lang.couldNotStopService, ex.Message), Generic_lang.mbErrorMessage, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                m_serviceIsRunning = true;
                m_logger.WarnFormat("Exception during stop service. Message: {0}.", ex.Message);
            }
        }

        /// <summary>
        /// Checks only one fixed path under the 32-bit Program Files folder. If the file is absent,
        /// the path stays null and only a warning is logged.
        /// </summary>
        private void CheckForLORDATORWebServerMgr()
        {
            var mgrPath = Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), "LorvaVik", "LorvaVikWebServer", "LorvaVikWebServerMgr.exe");
            if (File.Exists(mgrPath))
            {
                m_LORDATORWebServerMgrPath = mgrPath;
            }
            else
            {
                m_logger.WarnFormat("** Unable to determine the LorvaVikWebServer path, file: '{0}' does not exist.", mgrPath);
            }
        }
    }
}
