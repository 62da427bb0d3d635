/*
 * Tests the service page of the configuration wizard by clicking its start/stop button and reading
 * its status label, both reached through private fields with Tray.Get. Each test first creates a
 * TestFolder so settings and service state go to a fresh folder, and a DialogAnswers so modal
 * boxes get answered and their text recorded. The Tray is built before the nested Wizard because
 * the wizard takes the tray as both of its controllers. Service state is written and read through
 * a.ServiceManager, and the web server files through IntoAccessWebServerStub paths.
 */
using System;
using System.IO;
using System.Linq;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using App.MailSettings;
using Dialogs;
using Localization;
using Net2Base;
using Net2MgrBase.Controller;
using Net2MgrBase.Resources;
using Net2MgrBase.WebServerConfiguratorClient;
using Xunit;

namespace Net2MgrBase.Tests
{
	public class ServicePageTests
	{
		/// <summary>The wizard with the service page only, added as a manager adds its pages.</summary>
		private class Wizard : MainConfigFormCtrl<AppSettings, Net2Api, CleanupProgressForm>, IDisposable
		{
			/// <summary>
			/// Handed to GetServiceController in SetupPanels; the tests pass false to get the page
			/// shown for an unlicensed setup.
			/// </summary>
			private readonly bool m_isFreeType;

			public Wizard(Tray tray, bool isFreeType, bool intoAccessServerUsed = false)
			{
				// Both flags are set before Init runs, because SetupPanels reads m_isFreeType.
				m_isFreeType = isFreeType;
				IsIntoAccessServerUsed = intoAccessServerUsed;
				SetControllers(tray, tray);
				Init();
				// Button.PerformClick does nothing on a control that cannot be selected, and that
				// needs its form shown.
				m_mainForm.Show();
			}

			public void Dispose()
			{
				// Only the main form is disposed here; the Tray's own Dispose closes any other
				// window still open.
				m_mainForm.Dispose();
			}

			protected override void SetupPanels()
			{
				// This is the only controller added, which is why Page can read index 0.
				m_controllers.Add(GetServiceController(m_isFreeType));
			}

			/// <summary>
			/// The cast holds because SetupPanels adds nothing but the service controller.
			/// </summary>
			public ServiceHandlingCtrl<AppSettings> Page { get { return (ServiceHandlingCtrl<AppSettings>)m_controllers[0]; } }
			/// <summary>
			/// Tray.Get searches base types as well, so a private field declared on a base class of
			/// the page is found.
			/// </summary>
			public Control Panel { get { return Tray.Get<Control>(Page, "m_panel"); } }
			public string Status { get { return Tray.Get<Label>(Panel, "statusLabel").Text; } }
			public AppSettings Settings { get { return m_settings; } }

			public void Click()
			{
				Tray.Get<Button>(Panel, "startStopButton").PerformClick();
			}
		}

		[Fact]
		public void StartAndStopThroughThePage()
		{
			using (var folder = new TestFolder())
			using (var answers = new DialogAnswers())
			using (var tray = new Tray())
			using (var wizard = new Wizard(tray, true))
			{
				// The folder is new, so the service state starts out stopped.
				Assert.Equal(Generic_lang.serviceIsStopped, wizard.Status);

				// Ticking delayed start is an unsaved change, and the click below has to save it
				// before it starts the service.
				Tray.Get<CheckBox>(wizard.Panel, "delayedStartCheckBox").Checked = true;
				Assert.True(wizard.Page.IsChanged());
				wizard.Click();
				Assert.True(a.ServiceManager.IsRunning());
				Assert.Equal(Generic_lang.serviceIsRunning, wizard.Status);
				Assert.Equal(Generic_lang.stopService, Tray.Get<Button>(wizard.Panel, "startStopButton").Text);
				// A fresh AppSettings reads the settings file, so this proves the choice was
				// written to disk and not only held by the page.
				Assert.True(new AppSettings().ServiceAutostart); // saved before the start
				Assert.False(wizard.Page.IsChanged());

				wizard.Click();
				Assert.False(a.ServiceManager.IsRunning());
				Assert.Equal(Generic_lang.serviceIsStopped, wizard.Status);

				// started behind the page's back
				a.ServiceManager.Write(new a.ServiceManager.State { Running = true });
				wizard.Click();
				Assert.Contains(Generic_lang.serviceIsAlreadyRunning, answers.All);
				Assert.Equal(Generic_lang.serviceIsRunning, wizard.Status);
			}
		}

		[Fact]
		public void NotInstalledOrUnlicensedDisablesThePage()
		{
			using (var folder = new TestFolder())
			using (var answers = new DialogAnswers())
			using (var tray = new Tray())
			{
				// isFreeType false gives the unlicensed status and a disabled panel.
				using (var unlicensed = new Wizard(tray, false))
				{
					Assert.Equal(Generic_lang.applicationNotLicenced, unlicensed.Status);
					Assert.False(unlicensed.Panel.Enabled);
				}

				// The service is marked not installed before this wizard is built, so the
				// reinstall prompt is shown while it is being constructed.
				a.ServiceManager.Write(new a.ServiceManager.State { Installed = false });
				using (var notInstalled = new Wizard(tray, true))
				{
					Assert.Contains(string.Format(Generic_lang.reinstallService, tray.GetFriendlyName()), answers.All);
					Assert.Equal(Generic_lang.serviceNotInstalled, notInstalled.Status);
					Assert.False(notInstalled.Panel.Enabled);
				}
			}
		}

		[Fact]
		public void StartingTheServiceSyncsTheWebServer()
		{
			using (var folder = new TestFolder())
			using (var answers = new DialogAnswers())
			{
				var settings = new AppSettings();
				// The settings are saved before the tray and wizard exist, so the wizard reads
				// them when it is built.
				settings.SetNet2Address("net2.local");
				settings.SetNet2Password("secret");
				settings.SetMailTo("to@example.org");
				settings.WriteConfiguredSuccessfully(true);
				settings.SaveNow();
				var tray = new Tray();
				tray.SetIntoAccessServerUsed(true);
				using (tray)
				using (var wizard = new Wizard(tray, true, true))
				{
					// The web server folder has not been created yet, so building the wizard
					// reports the web server as missing.
					Assert.Contains(Generic_lang.webServerIsMissing, answers.All);
					wizard.Click();
					Assert.Contains(StringResources.Text365(), answers.All); // could not be started
					Assert.False(a.ServiceManager.IsRunning());

					// Creating the empty server file is enough for the next click to find a web
					// server.
					Directory.CreateDirectory(IntoAccessWebServerStub.Folder);
					File.WriteAllText(IntoAccessWebServerStub.File(IntoAccessWebServerStub.ServerFile), "");
					string configuration = IntoAccessWebServerStub.File(IntoAccessWebServerStub.ConfigurationFile);
					string running = IntoAccessWebServerStub.File(IntoAccessWebServerStub.RunningFile);
					wizard.Click();
					Assert.True(a.ServiceManager.IsRunning());
					// The start wrote the settings as JSON to the configuration file; read back as
					// PipeParamsContainer, they give the address, password and mail-to saved
					// above.
					var held = new JavaScriptSerializer().Deserialize<PipeParamsContainer>(File.ReadAllText(configuration));
					Assert.Equal(new[] { "net2.local", "secret", "to@example.org" }, new[] { held.Net2Address, held.Net2Password, held.SendMailTo });
					Assert.True(File.Exists(running));
					Assert.Contains(NetworkUtils.Firewall.Rules(), r => r[0] == StringResources.Text369() && r[2] == "8443");

					// Stopping the service removes the running file.
					wizard.Click();
					Assert.False(File.Exists(running));

					// the same settings are not sent again
					File.SetLastWriteTimeUtc(configuration, new DateTime(2000, 1, 1));
					// This is a start with unchanged settings, so the old write time set above
					// must remain.
					wizard.Click();
					Assert.Equal(new DateTime(2000, 1, 1), File.GetLastWriteTimeUtc(configuration));

					// other settings held by the web server are replaced, and the web server restarted
					wizard.Click();
					// The service was stopped by the click just before this one; the configuration
					// is edited so the next start finds it different.
					File.WriteAllText(configuration, File.ReadAllText(configuration).Replace("net2.local", "elsewhere"));
					wizard.Click();
					Assert.Contains("net2.local", File.ReadAllText(configuration));
					Assert.True(File.Exists(running));
					// Starting again does not add a second firewall rule.
					Assert.Single(NetworkUtils.Firewall.Rules());

					// a wizard opened before the Net2 connection is set up takes it from the web server
					File.WriteAllText(configuration, File.ReadAllText(configuration).Replace("net2.local", "elsewhere"));
					// The configuration was edited again while the service runs, and this new
					// wizard takes "elsewhere" from it.
					using (var opened = new Wizard(tray, true, true))
					{
						Assert.Equal("elsewhere", opened.Settings.GetNet2Address());
					}
				}
			}
		}
	}
}
