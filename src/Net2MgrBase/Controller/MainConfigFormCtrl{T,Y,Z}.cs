/*
 * Runs a wizard-style configuration window: it builds the main form, routes its button and menu
 * events to handlers, and keeps an ordered list of page controllers that Next and Previous step
 * through, skipping pages whose MustBeConcealed is set. Callers construct it, call SetControllers
 * to supply the service and licence control objects, then Init, then ShowDialog. Saving goes
 * through every non-concealed controller, writes its settings and records whether all of them were
 * valid. If the service is running and there are unsaved changes, the user is offered a restart,
 * which stops the service and starts it again from a two-second timer. Subclasses extend it
 * through virtual hooks for extra pages, page changes, validity changes and post-save work.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using A;
using a;
using App.MailSettings;
using Dialogs;
using Net2Base;
using Net2Base.Generic;
using Net2MgrBase.Constants;
using Net2MgrBase.Resources;
using NetworkUtils;

namespace Net2MgrBase.Controller
{
	/// <summary>
	/// T supplies the settings store, Y the Net2 object (disposed when the form closes) and Z the
	/// form used for the About box. GetNet2ConnectionController casts m_net2 through object to
	/// Net2Api, so at runtime Y must be convertible to Net2Api or that cast throws.
	/// </summary>
	public class MainConfigFormCtrl<T, Y, Z> where T : AppSettings, new() where Y : ConfigOptions, new() where Z : CleanupProgressForm, new()
	{
		/// <summary>
		/// Read only by Init, so it has to be set before Init runs.
		/// </summary>
		public bool IsIntoAccessServerUsed { get; set; }
		public int CurrentPageIndex { get { return m_currentPageIdx; } }

		public MainConfigFormCtrl()
		{
			m_settings = new T();
			m_net2 = new Y();
			// Logs two versions: the one reported by the settings object and the one read from the
			// running executable's assembly.
			m_logger.DebugFormat("\nStarting the MainConfigCtr() Server version: {0}, Manager version: {1} ..\n", m_settings.GetApplicationVersion(), GetApplicationVersion());

			m_mainForm = new MainForm();
			m_mainForm.AddNextPageRequested(OnButtonNextClicked);
			m_mainForm.AddPreviousPageRequested(OnButtonPreviousClicked);
			m_mainForm.AddCloseRequested(OnButtonCloseClicked);
			m_mainForm.AddWindowClosingRequested(OnMainFormClosing);
			m_mainForm.AddSaveSettingsRequested(OnSaveSettings);
			m_mainForm.AddExitRequested(OnCloseApplication);
			m_mainForm.AddAboutRequested(OnAboutClicked);
			m_mainForm.TitleText = m_settings.GetApplicationName();

			m_tooltip = new ToolTip();
			m_tooltip.AutoPopDelay = 6000;
			m_tooltip.InitialDelay = 1000;
			m_tooltip.ReshowDelay = 500;
			m_tooltip.IsBalloon = true;
			m_tooltip.ShowAlways = true;
			m_controllers = new List<I_Controller>();

			// Remembered so that saving settings which have become invalid can warn the user that
			// a previously working configuration is being replaced.
			m_configuredAtStartup = m_settings.IsSignedUp();
		}

		public void Init()
		{
			// m_serviceControl is assigned in SetControllers, so that call has to come before
			// Init.
			if (IsIntoAccessServerUsed)
			{
				if (m_serviceControl.IsWebServerInstalled())
				{
					m_serviceControl.GetWebServerConfiguration();
				}
				else
				{
					// Only a warning: Init carries on and builds the pages anyway.
					FlexibleMessageBox.Show(
						Generic_lang.webServerIsMissing,
						Generic_lang.mbWarningMessage,
						MessageBoxButtons.OK,
						MessageBoxIcon.Error);
				}
			}
			if (!CheckDotNetVersion())
			{
				FlexibleMessageBox.Show(
					Generic_lang.notMeetingDotNetVersion,
					Generic_lang.mbErrorMessage,
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
			}

			// m_currentPageIdx starts at 0, so the first controller added by SetupPanels is shown
			// first. Calling Init a second time would append a second set of controllers.
			SetupPanels();
			// Button states are computed before the page activates, so the form never shows a
			// stale Next/Previous state.
			CheckCurrentPage();
			m_controllers[CurrentPageIndex].Activate();
		}

		/// <summary>
		///   Check if the installed dot Net version meets the minimal requirement.
		/// </summary>
		/// <returns>
		///   <c>true</c> if the installed .Net version meets the minimal requirements otherwise <c>false</c>.
		/// </returns>
		private bool CheckDotNetVersion()
		{
			// The version string is only logged; the pass/fail result comes from the .NET 4.8
			// minimum check.
			string currentVersion = DotNetVersionInfo.GetDotNetFrameworkVersion();
			m_logger.DebugFormat("Installed .Net version: {0}.", currentVersion);

			return DotNetVersionInfo.IsMinimumDotNetFrameworkInstalled(DotNetVersionInfo.DotNetFrameworkTypes.Net48);
		}

		/// <summary>
		/// Setting the flag to true makes HandleActivityStartStop return at once, so
		/// child-controller activity events no longer lock or unlock the form.
		/// </summary>
		protected void DisableStartStopActivityHandler()
		{ m_topLevelActivityStartStopActive = true; }

		protected void EnableStartStopActivityHandler()
		{ m_topLevelActivityStartStopActive = false; }

		/// <summary>
		/// On disable it saves the current Previous/Next states before switching them off, so the
		/// later enable can restore exactly what was there.
		/// </summary>
		protected void HandleActivityStartStop(object sender, bool disableForm)
		{
			if (m_topLevelActivityStartStopActive)
			{
				return;
			}
			m_mainForm.ActionButtonsEnabled = !disableForm;
			if (disableForm)
			{
				// Any earlier wait cursor is disposed before a new one is created, so only one is
				// held at a time.
				if (m_waitCursor != null)
				{
					m_waitCursor.Dispose();
				}
				m_waitCursor = new WaitCursor();

				m_btnPrevEnabled = m_mainForm.PreviousButtonEnabled;
				m_btnNextEnabled = m_mainForm.NextButtonEnabled;
				m_mainForm.MainMenuStrip.Enabled = false;
				m_mainForm.PreviousButtonEnabled = false;
				m_mainForm.NextButtonEnabled = false;
			}
			else
			{
				m_mainForm.PreviousButtonEnabled = m_btnPrevEnabled;
				m_mainForm.NextButtonEnabled = m_btnNextEnabled;
				m_mainForm.MainMenuStrip.Enabled = true;
				if (m_waitCursor != null)
				{
					m_waitCursor.Dispose();
					m_waitCursor = null;
				}
			}
		}

		private void OnAboutClicked(object sender, EventArgs e)
		{
			// The About box reuses the Z form in progress mode with its message hidden, and is
			// shown modeless.
			Z aboutForm = new Z();
			aboutForm.SetMessageVisible(false);
			aboutForm.SetProgressMode(true);
			aboutForm.SetServiceVersion(m_settings.GetApplicationVersion());
			aboutForm.SetAppVersion(GetApplicationVersion());
			aboutForm.SetTitleText(m_settings.GetApplicationName() + "Mgr");
			aboutForm.Show();
		}

		protected string GetApplicationVersion()
		{
			// Loads the executable from its own path to read its assembly version.
			return System.Reflection.Assembly.LoadFile(Application.ExecutablePath).GetName().Version.ToString();
		}

		private void OnSaveSettings(object sender, EventArgs e)
		{ SaveSettingsAndRestartIfNecessary(false); }

		private void SaveSettings()
		{
			bool isValid = true;
			m_logger.Info("SaveSettings() called..");

			// Concealed controllers are skipped entirely. Invalid ones still write their settings;
			// they only clear the overall configured flag.
			foreach (I_Controller controller in m_controllers)
			{
				if (!controller.MustBeConcealed)
				{
					if (!controller.IsValid())
					{
						isValid = false;
						m_logger.WarnFormat("Controller {0} reported to be invalid", controller.GetType().Name);
					}
					controller.WriteSettings();
				}
			}

			try
			{
				m_settings.WriteConfiguredSuccessfully(isValid);
				m_settings.SaveNow();
				m_logger.DebugFormat("Settings are saved now, configured: {0}.", isValid);
				OnAfterSave();
			}
			catch (SettingsSaveException exp)
			{
				FlexibleMessageBox.Show(
					string.Format(Generic_lang.couldNotSaveSettings, exp.Message),
					Generic_lang.mbErrorMessage,
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
			}
		}

		protected virtual void OnAfterSave()
		{
		}
		private void OnCloseApplication(object sender, EventArgs e)
		{
			m_logger.Debug("Application is closing now.");
			m_mainForm.Close();
			// ShowDialog checks this flag after the modal loop ends and returns Abort, so callers
			// can tell a menu Exit from other closes.
			m_closeApplication = true;
		}

		public virtual void SetWebUrl()
		{
		}

		/// <summary>
		/// Returns false when the caller should cancel (used by FormClosing). Example: service
		/// running, changes made, settings valid gives the restart prompt; Yes saves and restarts,
		/// No returns true without saving, Cancel returns false.
		/// </summary>
		protected bool SaveSettingsAndRestartIfNecessary(bool closing)
		{
			m_logger.DebugFormat("SaveSettingsAndRestartIfNecessary() called, closing: {0}.", closing);
			bool restartNecessary = false;
			bool changeAvailable = CheckForChanges();
			bool settingsAreConfigured = IsConfigured();
			bool serviceRunning = IsServiceRunning();
			DialogResult mbResult = DialogResult.None;

			if (serviceRunning && changeAvailable && settingsAreConfigured)
			{
				mbResult = FlexibleMessageBox.Show(
					Generic_lang.restartService,
					Generic_lang.mbNotice,
					MessageBoxButtons.YesNoCancel,
					MessageBoxIcon.Error);
				m_logger.Debug("Restart necessary..");
				restartNecessary = true;
			}
			else if (closing && changeAvailable)
			{
				mbResult = FlexibleMessageBox.Show(
					Generic_lang.saveFirst,
					Generic_lang.mbNotice,
					MessageBoxButtons.YesNoCancel,
					MessageBoxIcon.Error);
			}

			// Saving happens on an explicit Yes, or when this is not a close and no prompt was
			// shown. A close with no changes saves nothing and returns true.
			if (mbResult == DialogResult.Yes || (!closing && mbResult == DialogResult.None))
			{
				// Asks for confirmation only when the settings were valid at startup and are
				// invalid now.
				if (!settingsAreConfigured && m_configuredAtStartup)
				{
					mbResult = FlexibleMessageBox.Show(
						Generic_lang.warnUnconfigured,
						Generic_lang.mbWarningMessage,
						MessageBoxButtons.OKCancel,
						MessageBoxIcon.Warning);

					if (mbResult == DialogResult.Cancel)
					{
						return false;
					}
					m_logger.Warn("Saving settings while reportedly unconfigured!");
				}

				SaveSettings();
				// The result stays configured only if the settings were valid before saving and
				// the overridable post-save check still agrees.
				settingsAreConfigured = settingsAreConfigured && IsStillConfiguredAfterSave();

				if (!settingsAreConfigured)
				{
					// Overwrites whatever flag SaveSettings just wrote, so a post-save check
					// failure is persisted as unconfigured.
					m_settings.WriteConfiguredSuccessfully(false);
					m_settings.SaveNow();
				}

				if (restartNecessary)
				{
					if (settingsAreConfigured)
					{
						m_logger.Debug("Service is configured, restarting now..");
						m_configuredAtStartup = true;
						RestartService(closing);
						// When closing this returns false, so the current close is cancelled; the
						// restart timer closes the form once the service has started again.
						return !closing;
					}
					else
					{
						// The OK/Cancel answer is not read: the service is stopped either way.
						mbResult = FlexibleMessageBox.Show(
							Generic_lang.noLongerConfigured,
							Generic_lang.mbNotice,
							MessageBoxButtons.OKCancel,
							MessageBoxIcon.Error);
						m_serviceControl.StopService();
						m_logger.Info("Service is NOT configured, stopping service.");
					}
				}
			}
			else if (mbResult == DialogResult.Cancel)
			{
				return false;
			}
			return true;
		}

		protected virtual bool IsConfigured()
		{
			// Concealed pages do not count, and an empty controller list counts as configured.
			foreach (I_Controller ctrl in m_controllers)
			{
				if (!ctrl.MustBeConcealed && !ctrl.IsValid())
				{
					return false;
				}
			}
			return true;
		}

		protected virtual bool IsStillConfiguredAfterSave()
		{ return IsConfigured(); }

		protected bool IsServiceRunning()
		{
			bool isRunning = m_serviceControl.IsServiceRunning();
			m_logger.DebugFormat("Service is running: {0}.", isRunning);
			return isRunning;
		}

		protected virtual void OnServiceIsStarted() { }

		protected virtual void OnServiceIsStopped() { }

		/// <summary>
		/// Subscribed to the service control in SetControllers; it dispatches to the two virtual
		/// hooks.
		/// </summary>
		protected void HandleServiceStateChanged(object sender, bool serviceIsRunning)
		{
			if (serviceIsRunning)
			{
				OnServiceIsStarted();
			}
			else
			{
				OnServiceIsStopped();
			}
		}

		protected void RestartService(bool closeFormOnTimerTick)
		{
			// The stop call runs first, then the UI is locked. A Windows Forms timer fires on the
			// UI thread 2000 ms later to start the service again.
			m_serviceControl.StopService();
			HandleActivityStartStop(this, true);
			System.Windows.Forms.Timer restartTimer = new System.Windows.Forms.Timer();
			restartTimer.Interval = 2000;
			// The lambda captures the timer so the tick handler can stop and dispose it, which
			// makes the restart fire only once.
			restartTimer.Tick += (a, c) => { HandleRestartTimerTick(restartTimer, closeFormOnTimerTick); };
			restartTimer.Start();
		}
		private void HandleRestartTimerTick(System.Windows.Forms.Timer t, bool closeForm)
		{
			try
			{
				m_serviceControl.StartService();
				HandleActivityStartStop(this, false);
				if (closeForm)
				{
					m_mainForm.Close();
				}
				else
				{
					// When staying open, the buttons are re-evaluated because service state can
					// affect page validity.
					CheckCurrentPage();
				}
			}
			catch (Exception ex)
			{
				HandleActivityStartStop(this, false);
				FlexibleMessageBox.Show(ex.Message, Generic_lang.mbErrorMessage, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			finally
			{
				t.Stop();
				t.Dispose();
			}
		}

		protected bool CheckForChanges()
		{
			bool hasChanged = false;
			// There is no early exit, so every changed controller is logged. Unlike IsConfigured,
			// concealed controllers are included here.
			foreach (I_Controller controller in m_controllers)
			{
				if (controller.IsChanged())
				{
					hasChanged = true;
					m_logger.DebugFormat("Controller: '{0}' has unsaved changes.", controller.GetType().Name);
				}
			}
			return hasChanged;
		}

		public DialogResult ShowDialog()
		{
			DialogResult mbResult = m_mainForm.ShowDialog();
			if (m_closeApplication)
			{
				return DialogResult.Abort;
			}
			return mbResult;
		}

		public void SetControllers(I_LicenceControl licenceControl,
			I_ServiceControl serviceControl)
		{
			m_licenceControl = licenceControl;
			m_serviceControl = serviceControl;
			// Subscribes to service state changes so the virtual start/stop hooks fire.
			m_serviceControl.AddStateChanged(HandleServiceStateChanged);
		}
		protected virtual void SetupPanels()
		{
			// The order of these additions is the page order, with the Net2 connection at index 0.
			m_controllers.Add(GetNet2ConnectionController());
			m_controllers.Add(GetMailController());
			m_controllers.Add(GetLogController());
			m_controllers.Add(GetLicenceController());
			m_controllers.Add(GetServiceController());
		}

		protected virtual I_Controller GetLicenceController()
		{
			m_licenceController = new LicenceHandlerCtrl<T>(
				m_mainForm,
				m_settings,
				m_licenceControl,
				m_tooltip);
			// Kept in m_licenceController so CheckCurrentPage can pass the licence type on to the
			// service page.
			m_licenceController.OnLicenceTypeChanged += HandleLicenceTypeChanged;
			m_licenceController.Init();
			return m_licenceController;
		}

		protected virtual I_Controller GetServiceController(bool isFreeType = false)
		{
			ServiceHandlingCtrl<T> serviceController = new ServiceHandlingCtrl<T>(
				m_mainForm,
				m_settings,
				m_tooltip,
				false,
				isFreeType);
			// Lets the service page trigger a plain save without the restart prompts.
			serviceController.OnSaveSettingsRequested += HandleSaveSettingsRequest;
			serviceController.LicenceController = m_licenceControl;
			serviceController.ServiceController = m_serviceControl;
			serviceController.Init();
			return serviceController;
		}

		protected void HandleSaveSettingsRequest(object sender, EventArgs e)
		{ SaveSettings(); }

		protected virtual I_Controller GetLogController()
		{
			LogSettingsCtrl<T> logController = new LogSettingsCtrl<T>(
				m_mainForm,
				m_settings,
				m_tooltip);
			logController.Init();
			return logController;
		}

		protected virtual I_Controller GetMailController()
		{
			m_mailSettingsController = new MailSettingsCtrl<T>(
				m_mainForm,
				m_settings,
				m_tooltip);
			m_mailSettingsController.OnValidityChanged += HandleControllerValidityChanged;
			m_mailSettingsController.Init();
			return m_mailSettingsController;
		}

		protected virtual I_Controller GetNet2ConnectionController(int[] minimalNet2Version = null)
		{
			// Built with AppSettings rather than T; m_settings is passed in as its base type.
			Net2ConnectionCtrl<AppSettings> net2Handler = new Net2ConnectionCtrl<AppSettings>(
				(Net2Api)(object)m_net2,
				m_mainForm,
				m_settings,
				m_tooltip);
			net2Handler.MinimalNet2Version = minimalNet2Version;
			net2Handler.OnValidityChanged += HandleControllerValidityChanged;
			net2Handler.OnActivityStartStop += HandleActivityStartStop;
			net2Handler.OnCheckOperator += HandleCheckOperator;
			net2Handler.Init();
			return net2Handler;
		}

		protected virtual bool HandleCheckOperator(object sender, object operatorLevel)
		{
			// Accepts only a boxed int of zero or more: 3 gives true, while -1 or the string "3"
			// give false.
			return operatorLevel is int && (int)operatorLevel >= 0;
		}

		protected virtual void HandleLicenceTypeChanged(object sender, int licenceTypeAsInt)
		{ }

		protected void HandleControllerValidityChanged(object sender, bool isNowValid)
		{
			m_logger.DebugFormat("Controller: {0} is {1}.", sender.GetType().Name, isNowValid ? "valid" : "NOT valid");
			CustomControllerValidityChanged(sender, isNowValid);
			// Next depends on the current page's validity, so the buttons are recomputed on every
			// validity change.
			CheckCurrentPage();
		}

		protected virtual void CustomControllerValidityChanged(object sender, bool isNowValid)
		{ }

		protected virtual void CheckCurrentPage()
		{
			// An exact type match: a subclass of ServiceHandlingCtrl<T> would not get its licence
			// type set here. Without a licence controller the page is treated as FULL.
			if (m_controllers[CurrentPageIndex].GetType() == typeof(ServiceHandlingCtrl<T>))
			{
				if (m_licenceController != null)
				{
					((ServiceHandlingCtrl<T>)m_controllers[CurrentPageIndex]).LicenceType = m_licenceController.LicenceType;
				}
				else
				{
					((ServiceHandlingCtrl<T>)m_controllers[CurrentPageIndex]).LicenceType = LicenceKind.FULL;
				}
			}
			BeforeCheckCurentPage(m_controllers[CurrentPageIndex]);
			m_mainForm.NextButtonEnabled = IsButtonNextEnabled();
			m_mainForm.NextButtonVisible = IsButtonNextVisible();
			bool isPrevBtnVisibleAndEnabled = IsButtonPreviousEnabledAndVisible();
			m_mainForm.PreviousButtonEnabled = isPrevBtnVisibleAndEnabled;
			m_mainForm.PreviousButtonVisible = isPrevBtnVisibleAndEnabled;
		}

		private bool IsButtonPreviousEnabledAndVisible()
		{
			// True when any earlier page is not concealed. For example, at index 2 with pages 0
			// and 1 concealed, Previous is hidden.
			if (CurrentPageIndex > 0)
			{
				for (int p = CurrentPageIndex - 1; p >= 0; p--)
				{
					if (!m_controllers[p].MustBeConcealed)
					{
						return true;
					}
				}
			}
			return false;
		}

		private bool IsButtonNextVisible()
		{
			// Visible when some later page is not concealed, even if the current page is invalid.
			if (CurrentPageIndex < m_controllers.Count - 1)
			{
				for (int p = CurrentPageIndex + 1; p < m_controllers.Count; p++)
				{
					if (!m_controllers[p].MustBeConcealed)
					{
						return true;
					}
				}
			}
			return false;
		}

		private bool IsButtonNextEnabled()
		{
			// Like visibility, but the current page must also be valid. An invalid page shows Next
			// greyed out.
			if (m_controllers[CurrentPageIndex].IsValid())
			{
				for (int p = CurrentPageIndex + 1; p < m_controllers.Count; p++)
				{
					if (!m_controllers[p].MustBeConcealed)
					{
						return true;
					}
				}
			}
			return false;
		}

		private void OnButtonCloseClicked(object sender, EventArgs e)
		{
			m_mainForm.Close();
		}

		private void OnMainFormClosing(object sender, FormClosingEventArgs e)
		{
			// Only user-initiated closes go through the save/restart prompts. If the close is
			// cancelled, m_net2 is not disposed.
			if (e.CloseReason == CloseReason.UserClosing)
			{
				if (!SaveSettingsAndRestartIfNecessary(true))
				{
					e.Cancel = true;
					return;
				}
			}
			if (m_net2 != null)
			{
				m_net2.Dispose();
			}
		}

		protected virtual void BeforeCheckCurentPage(I_Controller controller)
		{ }

		protected virtual void OnBeforeActivateCurrentPage(I_Controller controller, bool isNextPage)
		{ }

		protected virtual void OnBeforeDeactivateCurrentPage(I_Controller controller)
		{ }

		protected virtual void OnButtonNextClicked(object sender, EventArgs e)
		{
			OnBeforeDeactivateCurrentPage(m_controllers[m_currentPageIdx]);
			m_controllers[m_currentPageIdx].DeActivate();
			// Skips concealed pages. This relies on Next being enabled only when a later
			// non-concealed page exists; otherwise the index would run past the list.
			do
			{
				m_currentPageIdx++;
			} while (m_controllers[m_currentPageIdx].MustBeConcealed);
			// CheckCurrentPage below recomputes this, along with visibility.
			m_mainForm.PreviousButtonEnabled = true;
			OnBeforeActivateCurrentPage(m_controllers[CurrentPageIndex], true);
			CheckCurrentPage();
			m_controllers[CurrentPageIndex].Activate();
		}

		protected virtual void OnButtonPreviousClicked(object sender, EventArgs e)
		{
			// Unlike Next, no OnBeforeDeactivateCurrentPage hook is called when moving back. The
			// Previous button is only enabled when an earlier visible page exists, which keeps the
			// loop in range.
			m_controllers[m_currentPageIdx].DeActivate();
			do
			{
				m_currentPageIdx--;
			} while (m_controllers[m_currentPageIdx].MustBeConcealed);
			OnBeforeActivateCurrentPage(m_controllers[CurrentPageIndex], false);
			CheckCurrentPage();
			m_controllers[CurrentPageIndex].Activate();
		}

		/// <summary>
		/// Reference to the Service process controller
		/// </summary>
		protected I_ServiceControl m_serviceControl;
		/// <summary>
		/// Reference to the Licence controller
		/// </summary>
		protected I_LicenceControl m_licenceControl;
		/// <summary>
		/// Reference to the Form shown to the user
		/// </summary>
		protected MainForm m_mainForm;
		/// <summary>
		/// All controllers that handle the different pages shown to the user
		/// </summary>
		protected List<I_Controller> m_controllers;
		/// <summary>
		/// Controller that handles Licence reading and writing
		/// </summary>
		protected I_LicenceController<T> m_licenceController;
		/// <summary>
		/// Controller that handles Mail settings
		/// </summary>
		protected MailSettingsCtrl<T> m_mailSettingsController;
		/// <summary>
		///   Holds the Net2 object.
		/// </summary>
		protected Y m_net2;
		/// <summary>
		/// Object holding the read and storeable settings
		/// </summary>
		protected T m_settings;
		/// <summary>
		/// The tooltip used on all visible controls
		/// </summary>
		protected ToolTip m_tooltip;
		/// <summary>
		/// While true, HandleActivityStartStop ignores activity events.
		/// DisableStartStopActivityHandler sets it and EnableStartStopActivityHandler clears it.
		/// </summary>
		protected bool m_topLevelActivityStartStopActive;
		/// <summary>
		/// Flag specifying if the application should be closed
		/// </summary>
		private bool m_closeApplication;
		/// <summary>
		/// If set, the main forms previous button should be active
		/// </summary>
		private bool m_btnPrevEnabled;
		/// <summary>
		/// If set, the main forms next button should be active
		/// </summary>
		private bool m_btnNextEnabled;
		/// <summary>
		/// Flag specifying if settings were configured at program start
		/// </summary>
		private bool m_configuredAtStartup;
		/// <summary>
		/// Class to handle Wait mouse cursor
		/// </summary>
		protected WaitCursor m_waitCursor;
		/// <summary>
		///   The current page index.
		/// </summary>
		protected int m_currentPageIdx;
		/// <summary>
		///   This is the logger of the MGR
		/// </summary>
		protected static readonly log4net.ILog m_logger = log4net.LogManager.GetLogger("MGR");
	}
}
