/*
 * Runs a hidden, minimized form whose tray icon and context menu let the user pick the UI
 * language, open a configuration dialog, and start or stop a Windows service. The constructor
 * builds the menu, loads settings, applies a language and checks the licence. It then shows a
 * progress form while a background worker removes leftover files. When that worker completes, a
 * one-second timer starts polling the service to swap the tray icon and enable menu items. When
 * the into-access server flag is set, starting the service first pushes configuration to a web
 * server through a configurator client, and stopping the service afterwards stops that web server.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using A;
using a;
using Dialogs;
using Net2Base.Generic;
using Net2MgrBase.Controller;
using Net2MgrBase.Resources;
using Net2MgrBase.WebServerConfiguratorClient;
using NetworkUtils;
using log4net;
using Localization;

namespace App.MailSettings
{
	/// <summary>
	/// Each type argument needs a parameterless constructor because the form creates settings and
	/// progress forms itself with new(). The form also acts as both the licence and the service
	/// controller handed to the configuration dialog.
	/// </summary>
	public class ServiceTrayForm<TSettings, TOptions, TProgressForm> : Form, I_LicenceControl, I_ServiceControl
		where TSettings : AppSettings, new()
		where TOptions : ConfigOptions, new()
		where TProgressForm : CleanupProgressForm, new()
	{
		public delegate MainConfigFormCtrl<TSettings, TOptions, TProgressForm> ConfigFormFactory();

		protected static readonly ILog Log = LogManager.GetLogger(StringResources.Text405());

		private Icon runningIcon;

		private Icon stoppedIcon;

		private bool configDialogOpen;

		private BackgroundWorker startupWorker;

		private TProgressForm progressForm;

		private ConfigFormFactory configFormFactory;

		private MainConfigFormCtrl<TSettings, TOptions, TProgressForm> configForm;

		protected TSettings Settings;

		private System.Windows.Forms.Timer stateTimer;

		private bool webServerChecked;

		private bool webServerInstalled;

		private bool licensed;

		private string language = StringResources.Text349();

		private bool intoAccessServerUsed;

		private bool openConfigOnStart;

		protected List<ToolStripItem> AddedMenuItems;

		public EventHandler LanguageChanged;

		private OnStateChange stateChanged;

		private IContainer components;

		private NotifyIcon notifyIcon;

		private ContextMenuStrip contextMenu;

		private ToolStripMenuItem configureMenuItem;

		private ToolStripSeparator configureSeparator;

		private ToolStripMenuItem exitMenuItem;

		private ToolStripMenuItem startServiceMenuItem;

		private ToolStripMenuItem stopServiceMenuItem;

		private ToolStripSeparator exitSeparator;

		private ToolStripMenuItem languageMenuItem;

		private ToolStripMenuItem defaultLanguageMenuItem;

		private ToolStripMenuItem secondLanguageMenuItem;

		private ToolStripSeparator languageSeparator;

		private ToolStripMenuItem thirdLanguageMenuItem;

		private ToolStripMenuItem fourthLanguageMenuItem;

		public bool GetIntoAccessServerUsed()
		{
			return intoAccessServerUsed;
		}

		public void SetIntoAccessServerUsed(bool value)
		{
			intoAccessServerUsed = value;
		}

		public bool GetOpenConfigOnStart()
		{
			return openConfigOnStart;
		}

		public void SetOpenConfigOnStart(bool value)
		{
			openConfigOnStart = value;
		}

		public void AddStateChanged(OnStateChange handler)
		{
			// Several handlers can be registered. StartService raises them with true and
			// StopService with false.
			stateChanged = (OnStateChange)System.Delegate.Combine(stateChanged, handler);
		}

		public void RemoveStateChanged(OnStateChange handler)
		{
			stateChanged = (OnStateChange)System.Delegate.Remove(stateChanged, handler);
		}

		public string GetLanguage()
		{
			return language;
		}

		public void SetLanguage(string value)
		{
			// The new code goes into both the field and the settings before the CultureInfo
			// constructor runs, so an unrecognised code throws only after settings were already
			// updated.
			language = value;
			Settings.SetLanguage(value);
			CultureInfo cultureInfo = new CultureInfo(language);
			Thread.CurrentThread.CurrentUICulture = cultureInfo;
			Thread.CurrentThread.CurrentCulture = new CultureInfo(language);
			// The culture switch comes first, so the localized strings read here come out in the
			// new language.
			RefreshMenuText();
		}

		protected void RefreshMenuText()
		{
			notifyIcon.Text = Generic_lang.settingsManager;
			startServiceMenuItem.Text = Generic_lang.startService;
			stopServiceMenuItem.Text = Generic_lang.stopService;
			exitMenuItem.Text = Generic_lang.exit;
			Text = Generic_lang.settingsManager;
			languageMenuItem.Text = Generic_lang.languageSettings;
			if (Settings.IsConfiguredSuccessfully())
			{
				configureMenuItem.Text = Generic_lang.configure;
			}
			else
			{
				configureMenuItem.Text = Generic_lang.configureFirst;
			}
			// A handler that throws is ignored, so a subscriber cannot stop a language change,
			// including the one made during construction.
			try
			{
				LanguageChanged?.Invoke(this, EventArgs.Empty);
			}
			catch
			{
			}
		}

		public ServiceTrayForm(string title, Icon icon, ConfigFormFactory factory, List<string> availableLanguages = null, List<string> excludedLanguages = null)
		{
			// This must run first, because the language and icon steps below use the menu items
			// and the tray icon it creates.
			InitializeComponent();
			// This sets a static font, so it applies to every later FlexibleMessageBox shown by
			// this process.
			Net2Base.Generic.FlexibleMessageBox.FONT = new Font(StringResources.Text25(), 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			AddedMenuItems = new List<ToolStripItem>();
			// A supplied list can only reveal the third and fourth items, which start hidden. The
			// default and second items stay visible unless they are excluded below.
			if (availableLanguages != null)
			{
				foreach (string availableLanguage in availableLanguages)
				{
					if (availableLanguage == StringResources.Text350())
					{
						thirdLanguageMenuItem.Visible = true;
					}
					else if (availableLanguage == StringResources.Text351())
					{
						fourthLanguageMenuItem.Visible = true;
					}
				}
			}
			else
			{
				// Without a list, the two default codes become the candidates for automatic
				// language choice.
				availableLanguages = new List<string> { StringResources.Text352(), StringResources.Text349() };
			}
			if (excludedLanguages != null)
			{
				foreach (string excludedLanguage in excludedLanguages)
				{
					if (excludedLanguage == StringResources.Text352())
					{
						secondLanguageMenuItem.Visible = false;
						// When the caller passed a list, removing excluded codes changes the
						// caller's list object.
						availableLanguages.Remove(excludedLanguage);
					}
					else if (excludedLanguage == StringResources.Text349())
					{
						// The default language cannot be excluded. It only logs a warning and
						// stays selectable.
						Log.Warn(StringResources.Text353() + excludedLanguage + StringResources.Text354());
					}
					else if (excludedLanguage == StringResources.Text350())
					{
						thirdLanguageMenuItem.Visible = false;
						availableLanguages.Remove(excludedLanguage);
					}
					else if (excludedLanguage == StringResources.Text351())
					{
						fourthLanguageMenuItem.Visible = false;
						availableLanguages.Remove(excludedLanguage);
					}
				}
			}
			// Settings must exist before SetLanguage, which writes to it and would otherwise hit a
			// null reference.
			Settings = new TSettings();
			// A stored language wins. Otherwise one is chosen from the remaining candidates, with
			// the default code passed as fallback.
			if (string.IsNullOrEmpty(Settings.GetLanguage()))
			{
				SetLanguage(OptionResolver.ChooseLanguage(availableLanguages, StringResources.Text349()));
			}
			else
			{
				SetLanguage(Settings.GetLanguage());
			}
			Log.DebugFormat(StringResources.Text355(), GetLanguage());
			configFormFactory = factory;
			runningIcon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
			if (icon == null)
			{
				// Without a caller icon, the designer's grey icon is cloned and used as the
				// stopped-state icon.
				stoppedIcon = (Icon)notifyIcon.Icon.Clone();
			}
			else
			{
				stoppedIcon = icon;
			}
			// This replaces the tray text that SetLanguage just set. A later language change
			// overwrites it again with the localized text.
			notifyIcon.Text = title;
			Log.Debug(StringResources.Text356());
			startupWorker = new BackgroundWorker();
			startupWorker.DoWork += OnStartupWork;
			startupWorker.ProgressChanged += OnStartupProgressChanged;
			startupWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(OnStartupCompleted);
			startupWorker.WorkerReportsProgress = true;
			// The return value is unused. The call matters for setting the licensed field that
			// UpdateMenuState reads.
			IsLicensed(Settings.B());
			// This also starts the worker, so the worker's handlers must be wired before this
			// call.
			ShowProgressForm(title);
		}

		public void AddMenuItems(List<ToolStripItem> items)
		{
			// Items are inserted directly after the configure separator, in list order, and
			// recorded so they follow the service state. For example, with the designer menu the
			// separator is at index 3, so two items land at 4 and 5, ahead of Start. If the
			// separator is gone, nothing is inserted or recorded.
			int index = -1;
			for (int i = 0; i < contextMenu.Items.Count; i++)
			{
				if (contextMenu.Items[i] == configureSeparator)
				{
					index = i;
					break;
				}
			}
			if (index >= 0)
			{
				index++;
				foreach (ToolStripItem item in items)
				{
					contextMenu.Items.Insert(index++, item);
					AddedMenuItems.Add(item);
				}
			}
		}

		private void OnStateTimerTick(object sender, EventArgs e)
		{
			notifyIcon.Icon = (IsServiceRunning() ? runningIcon : stoppedIcon);
			UpdateMenuState();
			// Once the service is no longer installed, polling stops and nothing in this class
			// restarts it.
			if (!IsServiceInstalled())
			{
				stateTimer.Stop();
			}
		}

		private void OnStartupWork(object sender, DoWorkEventArgs e)
		{
			// This runs on the worker thread. ReportProgress hands each value to
			// OnStartupProgressChanged, which updates the progress form.
			startupWorker.ReportProgress(0);
			TaskDispatcher.Shared().RemoveLeftoverFiles(new ProgressCallback(ReportStartupProgress));
			startupWorker.ReportProgress(100);
			// This holds the progress form at 100% for three seconds before the completion handler
			// closes it.
			Thread.Sleep(3000);
		}

		private void ReportStartupProgress(int percent)
		{
			startupWorker.ReportProgress(percent);
		}

		private void OnStartupProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// The form shows a busy state for every value below 100.
			progressForm.SetBusyState(e.ProgressPercentage < 100);
			progressForm.SetProgressValue(e.ProgressPercentage);
		}

		private void OnStartupCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			progressForm.Close();
			WindowState = FormWindowState.Minimized;
			ShowInTaskbar = true;
			// The timer is created only here, so it stays null until startup finishes. That is why
			// the exit paths check it for null.
			stateTimer = new System.Windows.Forms.Timer
			{
				Interval = 1000
			};
			stateTimer.Tick += OnStateTimerTick;
			stateTimer.Start();
			// The configuration dialog can open automatically once startup is done.
			if (GetOpenConfigOnStart())
			{
				OnConfigureClicked(configureMenuItem, EventArgs.Empty);
			}
		}

		private void ShowProgressForm(string title)
		{
			TProgressForm form = new TProgressForm();
			form.Text = title;
			form.Icon = runningIcon;
			form.SetProgressMode(false);
			form.SetMessageVisible(true);
			// The service version comes from settings, while the app version comes from the
			// executable's assembly.
			form.SetServiceVersion(Settings.GetApplicationVersion());
			form.SetAppVersion(GetExecutableVersion());
			form.SetBusyState(true);
			form.SetTitleText(title);
			progressForm = form;
			progressForm.Show();
			// The worker starts only after the form is assigned and shown, so progress reports
			// always have a target.
			startupWorker.RunWorkerAsync();
		}

		protected bool IsWebServerReady()
		{
			// When the into-access server is not used, the web server never blocks the menu.
			// Otherwise the first install check is cached for the life of the form.
			if (GetIntoAccessServerUsed())
			{
				if (webServerChecked)
				{
					return webServerInstalled;
				}
				webServerChecked = true;
				webServerInstalled = IsWebServerInstalled();
				return webServerInstalled;
			}
			return true;
		}

		private void UpdateMenuState()
		{
			// A running service always takes the first branch, so Stop stays available whatever
			// the licence or configuration. For example, if the app is signed up, configured and
			// on a trial licence, and the service is installed, stopped and not disabled, then
			// Start is enabled while Stop and the added items are disabled.
			if ((Settings.IsSignedUp() && Settings.IsConfiguredSuccessfully() && IsWebServerReady() && (licensed || IsTrialLicence())) || IsServiceRunning())
			{
				if (IsServiceRunning())
				{
					stopServiceMenuItem.Enabled = true;
					startServiceMenuItem.Enabled = false;
					SetAddedMenuItemsEnabled(true);
				}
				else if (IsServiceInstalled())
				{
					startServiceMenuItem.Enabled = !IsServiceDisabled();
					stopServiceMenuItem.Enabled = false;
					SetAddedMenuItemsEnabled(false);
				}
				else
				{
					startServiceMenuItem.Enabled = false;
					stopServiceMenuItem.Enabled = false;
					SetAddedMenuItemsEnabled(false);
				}
				return;
			}
			startServiceMenuItem.Enabled = false;
			stopServiceMenuItem.Enabled = false;
			SetAddedMenuItemsEnabled(false);
		}

		private void SetAddedMenuItemsEnabled(bool enabled)
		{
			if (AddedMenuItems == null)
			{
				return;
			}
			foreach (ToolStripItem item in AddedMenuItems)
			{
				// Only menu items are toggled. Separators and other added items keep their state.
				if (item is ToolStripMenuItem)
				{
					item.Enabled = enabled;
				}
			}
		}

		private string GetExecutableVersion()
		{
			return Assembly.LoadFile(Application.ExecutablePath).GetName().Version.ToString();
		}

		private void OnConfigureClicked(object sender, EventArgs e)
		{
			// The flag is set before the dialog opens, so OnContextMenuOpening cancels the tray
			// menu while the dialog is up. Each click builds a fresh form from the factory.
			configDialogOpen = true;
			configForm = configFormFactory();
			configForm.IsIntoAccessServerUsed = GetIntoAccessServerUsed();
			configForm.SetControllers(this, this);
			configForm.Init();
			try
			{
				// This blocks until the dialog closes. The icon and configure text are then
				// refreshed from the possibly changed settings.
				DialogResult dialogResult = configForm.ShowDialog();
				configDialogOpen = false;
				notifyIcon.Icon = (IsServiceRunning() ? runningIcon : stoppedIcon);
				if (Settings.IsConfiguredSuccessfully())
				{
					configureMenuItem.Text = Generic_lang.configure;
				}
				else
				{
					configureMenuItem.Text = Generic_lang.configureFirst;
				}
				Log.DebugFormat(StringResources.Text357(), Settings.IsConfiguredSuccessfully() ? StringResources.Text359() : StringResources.Text358());
				// An Abort result from the dialog shuts down the whole tray application.
				if (dialogResult == DialogResult.Abort)
				{
					Log.Debug(StringResources.Text360());
					if (stateTimer != null)
					{
						stateTimer.Stop();
					}
					Close();
				}
			}
			finally
			{
				// Clearing the reference means StartService only refreshes the web URL while a
				// dialog is actually open.
				configForm = null;
			}
		}

		private void OnContextMenuOpening(object sender, CancelEventArgs e)
		{
			e.Cancel = configDialogOpen;
		}

		private void OnExitClicked(object sender, EventArgs e)
		{
			Log.Debug(StringResources.Text361());
			if (stateTimer != null)
			{
				stateTimer.Stop();
			}
			Close();
		}

		private void OnStartServiceClicked(object sender, EventArgs e)
		{
			TryStartService();
		}

		private void OnStopServiceClicked(object sender, EventArgs e)
		{
			TryStopService();
		}

		public string GetMachineIdentifier()
		{
			return new LicenceKindFormatter(Settings.A()).B();
		}

		public bool IsLicensed(LicenceKind requestedKind = LicenceKind.BASIC)
		{
			// Any failed step clears the licensed field and returns false. This includes empty
			// text, text that is not a JSON string-to-string map, and each formatter check.
			LicenceKindFormatter licenceFormatter = new LicenceKindFormatter(Settings.A());
			string text = licenceFormatter.h(AppSettings.W());
			if (string.IsNullOrWhiteSpace(text))
			{
				Console.WriteLine(StringResources.Text362());
				licensed = false;
				return false;
			}
			Dictionary<string, string> dictionary;
			try
			{
				JavaScriptSerializer javaScriptSerializer = new JavaScriptSerializer();
				dictionary = javaScriptSerializer.Deserialize<Dictionary<string, string>>(text);
			}
			catch (Exception ex)
			{
				Console.WriteLine(StringResources.Text363() + ex.Message);
				licensed = false;
				return false;
			}
			if (!licenceFormatter.A(dictionary))
			{
				licensed = false;
				return false;
			}
			if (!licenceFormatter.A(dictionary, out var licenceKindText))
			{
				licensed = false;
				return false;
			}
			if (!licenceFormatter.a(dictionary))
			{
				licensed = false;
				return false;
			}
			if (!licenceFormatter.B(dictionary))
			{
				licensed = false;
				return false;
			}
			LicenceKind licenceKind = licenceFormatter.B(licenceKindText);
			if (licenceFormatter.A(licenceKind, Settings.B()))
			{
				licensed = true;
				return true;
			}
			// A licence of kind ALL is accepted when the settings' kind is BASIC, STANDARD, PRO or
			// ENTERPRISE. TRIAL is not in that list.
			if (licenceKind == LicenceKind.ALL && (Settings.B() == LicenceKind.BASIC || Settings.B() == LicenceKind.STANDARD || Settings.B() == LicenceKind.PRO || Settings.B() == LicenceKind.ENTERPRISE))
			{
				licensed = true;
				return true;
			}
			licensed = false;
			return false;
		}

		public string GetLicenceTypeAsString()
		{
			return new LicenceKindFormatter(Settings.A()).i(AppSettings.W());
		}

		public DateTime? GetLicenceExpirationDate()
		{
			return new LicenceKindFormatter(Settings.A()).I(AppSettings.W());
		}

		public bool IsTrialLicence()
		{
			// Trial status comes from the settings' kind alone, with no licence text consulted.
			return Settings.B() == LicenceKind.TRIAL;
		}

		public bool IsServiceInstalled()
		{
			return ServiceManager.IsInstalled();
		}

		public bool IsServiceRunning()
		{
			return ServiceManager.IsRunning();
		}

		public bool IsServiceDisabled()
		{
			return ServiceManager.IsDisabled();
		}

		public void StartService()
		{
			// The web server is prepared before the service. If preparation fails, an exception is
			// thrown and the service is never started.
			if (GetIntoAccessServerUsed())
			{
				Log.Debug(StringResources.Text364());
				if (!InitializeWebServer())
				{
					throw new Exception(StringResources.Text365());
				}
				if (configForm != null)
				{
					configForm.SetWebUrl();
				}
			}
			Log.Debug(StringResources.Text366());
			ServiceManager.Start(10);
			// Handlers are told true only after the start call returns.
			stateChanged?.Invoke(this, true);
		}

		public void StopService()
		{
			Log.Debug(StringResources.Text367());
			// The order is reversed from StartService: the service stops first, then the web
			// server.
			ServiceManager.Stop(20);
			if (GetIntoAccessServerUsed())
			{
				StopWebServer();
			}
			stateChanged?.Invoke(this, false);
		}

		public string GetFriendlyName()
		{
			return AppIdentity.GetFriendlyName();
		}

		private void TryStartService()
		{
			if (IsServiceRunning())
			{
				// An already running service gets an information box and no start attempt.
				// Handlers are not notified.
				Net2Base.Generic.FlexibleMessageBox.Show(string.Format(Generic_lang.serviceIsAlreadyRunning, GetFriendlyName()), Generic_lang.wrongState, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			try
			{
				StartService();
			}
			catch (Exception ex)
			{
				// Exceptions from StartService, including a failed web server setup, are shown to
				// the user instead of propagating.
				Net2Base.Generic.FlexibleMessageBox.Show(ex.Message, Generic_lang.mbErrorMessage, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void TryStopService()
		{
			if (!ServiceManager.IsRunning())
			{
				Net2Base.Generic.FlexibleMessageBox.Show(string.Format(Generic_lang.serviceAlreadyStopped, GetFriendlyName()), Generic_lang.wrongState, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			try
			{
				StopService();
			}
			catch (Exception ex)
			{
				Net2Base.Generic.FlexibleMessageBox.Show(ex.Message, Generic_lang.mbErrorMessage, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void OnLanguageClicked(object sender, EventArgs e)
		{
			// The Tag holds the language code assigned in InitializeComponent. Saving the settings
			// lets the constructor restore this language on the next start.
			SetLanguage((sender as ToolStripMenuItem).Tag.ToString());
			Settings.SetLanguage(GetLanguage());
			Settings.SaveNow();
		}

		public bool IsWebServerInstalled()
		{
			using IntoAccessWebServerConfiguratorClient<TSettings> client = new IntoAccessWebServerConfiguratorClient<TSettings>(Settings);
			return client.IsIntoAccessWebServerInstalled();
		}

		private bool IsWebServerConfigurationCurrent(IntoAccessWebServerConfiguratorClient<TSettings> client)
		{
			PipeParamsContainer configuration = client.GetIntoAccessWebServerConfigurationOnly();
			Log.DebugFormat(StringResources.Text368(), configuration != null);
			if (configuration != null)
			{
				// The stored configuration counts as current only when every compared field
				// matches, mail provider included. A missing configuration counts as stale, which
				// makes InitializeWebServer send it again.
				if (configuration.Net2Address.Equals(Settings.GetNet2Address()) && configuration.Net2Port == Settings.GetNet2Port() && configuration.Net2OperatorId == Settings.GetNet2OperatorId() && configuration.Net2Password.Equals(Settings.GetNet2Password()) && configuration.UseMail == Settings.GetUseMail() && configuration.SmtpHost.Equals(Settings.GetSmtpHost()) && configuration.SmtpPort.Equals(Settings.GetSmtpPort()) && configuration.SendMailTo.Equals(Settings.GetMailTo()) && configuration.SendMailFrom.Equals(Settings.GetMailFrom()))
				{
					return configuration.MailProvider.Equals(Settings.GetMailServerKind());
				}
				return false;
			}
			return false;
		}

		private void ConfigureFirewallRule(string remoteAddresses)
		{
			Firewall firewall = new Firewall();
			// The rule with the same name is removed before adding, so repeated calls do not pile
			// up rules. A failed add only shows a message, and the caller carries on.
			firewall.RemoveRule(StringResources.Text369());
			Log.DebugFormat(StringResources.Text370(), Settings.GetWebServerPort(), Settings.GetWebServerPath());
			if (!firewall.AddInBoundRule(StringResources.Text369(), Firewall.Protocol.TCP, Settings.GetWebServerPort().ToString(), StringResources.Text24(), Settings.GetWebServerPath(), false))
			{
				Net2Base.Generic.FlexibleMessageBox.Show(StringResources.Text371() + firewall.LastError);
			}
		}

		private void StopWebServer()
		{
			using IntoAccessWebServerConfiguratorClient<TSettings> client = new IntoAccessWebServerConfiguratorClient<TSettings>(Settings);
			// The web server is stopped only when the client initialises and reports that it may
			// be closed.
			if (client.Init() && client.CanCloseWebServer())
			{
				client.StopIntoAccessWebServer();
			}
		}

		public bool InitializeWebServer()
		{
			bool result = true;
			// Unconfigured settings leave nothing to do and return true. If the configuration is
			// current, no restart happens and the result stays true. If it is stale, it is resent,
			// the firewall rule is reapplied, and the restart outcome is returned. If it is
			// missing on the server, it is sent and the restart outcome is returned. A failed
			// client init gives false.
			if (Settings.IsConfiguredSuccessfully())
			{
				using IntoAccessWebServerConfiguratorClient<TSettings> client = new IntoAccessWebServerConfiguratorClient<TSettings>(Settings);
				if (client.Init())
				{
					client.CheckIntoAccessWebServerLocationAndPort();
					ConfigureFirewallRule(Settings.GetWebServerPath());
					if (client.IsIntoAccessWebServerConfigured())
					{
						Log.Info(StringResources.Text372());
						if (!IsWebServerConfigurationCurrent(client))
						{
							Log.Info(StringResources.Text373());
							if (client.SendConfigurationToIntoAccessWebServer())
							{
								Log.Info(StringResources.Text374());
								ConfigureFirewallRule(Settings.GetWebServerPath());
								result = client.RestartIntoAccessWebServer();
								return result;
							}
							result = false;
						}
					}
					else
					{
						if (client.SendConfigurationToIntoAccessWebServer())
						{
							Log.Info(StringResources.Text375());
							result = client.RestartIntoAccessWebServer();
							return result;
						}
						Log.Info(StringResources.Text376());
						result = false;
					}
				}
				else
				{
					result = false;
				}
			}
			return result;
		}

		public bool GetWebServerConfiguration()
		{
			// A signed-up install returns true without contacting the server. Otherwise it returns
			// true whenever the client initialises, even if fetching the configuration failed.
			// Only an init failure gives false.
			if (Settings.IsSignedUp())
			{
				return true;
			}
			using IntoAccessWebServerConfiguratorClient<TSettings> client = new IntoAccessWebServerConfiguratorClient<TSettings>(Settings);
			if (client.Init())
			{
				if (client.IsIntoAccessWebServerConfigured())
				{
					if (client.GetIntoAccessWebServerConfiguration())
					{
						Log.Info(StringResources.Text377());
					}
					else
					{
						Log.Info(StringResources.Text378());
					}
				}
				else
				{
					Log.Info(StringResources.Text379());
				}
				return true;
			}
			Log.Fatal(StringResources.Text380());
			return false;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				// The tray icon is hidden before the components are released, so it leaves the
				// notification area when the form is disposed.
				notifyIcon.Visible = false;
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new Container();
			notifyIcon = new NotifyIcon(components);
			contextMenu = new ContextMenuStrip(components);
			languageMenuItem = new ToolStripMenuItem();
			defaultLanguageMenuItem = new ToolStripMenuItem();
			secondLanguageMenuItem = new ToolStripMenuItem();
			thirdLanguageMenuItem = new ToolStripMenuItem();
			fourthLanguageMenuItem = new ToolStripMenuItem();
			languageSeparator = new ToolStripSeparator();
			configureMenuItem = new ToolStripMenuItem();
			configureSeparator = new ToolStripSeparator();
			startServiceMenuItem = new ToolStripMenuItem();
			stopServiceMenuItem = new ToolStripMenuItem();
			exitSeparator = new ToolStripSeparator();
			exitMenuItem = new ToolStripMenuItem();
			contextMenu.SuspendLayout();
			SuspendLayout();
			notifyIcon.ContextMenuStrip = contextMenu;
			notifyIcon.Icon = Net2MgrBase.Properties.Resources.intoaccess_grey;
			notifyIcon.Text = StringResources.Text381();
			notifyIcon.Visible = true;
			contextMenu.Items.AddRange(new ToolStripItem[8] { languageMenuItem, languageSeparator, configureMenuItem, configureSeparator, startServiceMenuItem, stopServiceMenuItem, exitSeparator, exitMenuItem });
			contextMenu.Name = StringResources.Text382();
			contextMenu.Size = new Size(139, 132);
			contextMenu.Opening += OnContextMenuOpening;
			languageMenuItem.DropDownItems.AddRange(new ToolStripItem[4] { defaultLanguageMenuItem, secondLanguageMenuItem, thirdLanguageMenuItem, fourthLanguageMenuItem });
			languageMenuItem.Name = StringResources.Text383();
			languageMenuItem.Size = new Size(138, 22);
			languageMenuItem.Text = StringResources.Text384();
			defaultLanguageMenuItem.Name = StringResources.Text385();
			defaultLanguageMenuItem.Size = new Size(180, 22);
			defaultLanguageMenuItem.Tag = StringResources.Text349();
			defaultLanguageMenuItem.Text = StringResources.Text386();
			defaultLanguageMenuItem.Click += OnLanguageClicked;
			secondLanguageMenuItem.Name = StringResources.Text387();
			secondLanguageMenuItem.Size = new Size(180, 22);
			secondLanguageMenuItem.Tag = StringResources.Text352();
			secondLanguageMenuItem.Text = StringResources.Text388();
			secondLanguageMenuItem.Click += OnLanguageClicked;
			thirdLanguageMenuItem.Name = StringResources.Text389();
			thirdLanguageMenuItem.Size = new Size(180, 22);
			thirdLanguageMenuItem.Tag = StringResources.Text350();
			thirdLanguageMenuItem.Text = StringResources.Text390();
			thirdLanguageMenuItem.Visible = false;
			thirdLanguageMenuItem.Click += OnLanguageClicked;
			fourthLanguageMenuItem.Name = StringResources.Text391();
			fourthLanguageMenuItem.Size = new Size(180, 22);
			fourthLanguageMenuItem.Tag = StringResources.Text351();
			fourthLanguageMenuItem.Text = StringResources.Text392();
			fourthLanguageMenuItem.Visible = false;
			fourthLanguageMenuItem.Click += OnLanguageClicked;
			languageSeparator.Name = StringResources.Text393();
			languageSeparator.Size = new Size(135, 6);
			configureMenuItem.Name = StringResources.Text394();
			configureMenuItem.Size = new Size(138, 22);
			configureMenuItem.Text = StringResources.Text395();
			configureMenuItem.Click += OnConfigureClicked;
			configureSeparator.Name = StringResources.Text396();
			configureSeparator.Size = new Size(135, 6);
			startServiceMenuItem.Name = StringResources.Text397();
			startServiceMenuItem.Size = new Size(138, 22);
			startServiceMenuItem.Text = StringResources.Text398();
			startServiceMenuItem.Click += OnStartServiceClicked;
			stopServiceMenuItem.Name = StringResources.Text399();
			stopServiceMenuItem.Size = new Size(138, 22);
			stopServiceMenuItem.Text = StringResources.Text400();
			stopServiceMenuItem.Click += OnStopServiceClicked;
			exitSeparator.Name = StringResources.Text162();
			exitSeparator.Size = new Size(135, 6);
			exitMenuItem.Name = StringResources.Text401();
			exitMenuItem.Size = new Size(138, 22);
			exitMenuItem.Text = StringResources.Text402();
			exitMenuItem.Click += OnExitClicked;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(79, 36);
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			Name = StringResources.Text403();
			Text = StringResources.Text404();
			WindowState = FormWindowState.Minimized;
			contextMenu.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
