/*
 * Tray builds the program's ServiceTrayForm under its real name and icon, and adds reflection
 * helpers that reach private fields and the non-public UpdateMenuState. Its Dispose detaches the
 * start-up completion handler, stops the state timer and closes every other open form, so one
 * test's windows do not reach the next. The tests cover removal of leftover files, a language
 * choice that is stored and used on the next start, start/stop with the state event, and which
 * menu items are enabled for each licence and service state. Parallel runs are disabled for the
 * assembly because tests share the static file paths set by TestFolder and Application.OpenForms.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using App.MailSettings;
using Dialogs;
using Net2Base;
using Net2MgrBase.Controller;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Net2MgrBase.Tests
{
	/// <summary>
	/// The program's tray window as Net2ServiceMgr's Main builds it; disposing it closes every window left open.
	/// </summary>
	public class Tray : ServiceTrayForm<AppSettings, Net2Api, CleanupProgressForm>
	{
		/// <summary>
		/// The default icon is the grey resource; the other constructor accepts any icon, null
		/// included.
		/// </summary>
		public Tray() : this(Net2MgrBase.Properties.Resources.intoaccess_grey)
		{
		}

		public Tray(System.Drawing.Icon icon) : base("Net2ServiceMgr", icon, () => new MainConfigFormCtrl<AppSettings, Net2Api>())
		{
		}

		/// <summary>
		/// Type.GetField does not return private fields declared on a base class, so each type up
		/// the chain is searched in turn until one declares the field.
		/// </summary>
		public static T Get<T>(object owner, string field)
		{
			for (Type type = owner.GetType(); type != null; type = type.BaseType)
			{
				FieldInfo info = type.GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
				if (info != null)
				{
					return (T)info.GetValue(owner);
				}
			}
			// If no type declares the field, the exception names the runtime type and the field.
			throw new MissingFieldException(owner.GetType().Name, field);
		}

		public ToolStripMenuItem Item(string field) { return Get<ToolStripMenuItem>(this, field); }

		public void UpdateMenu()
		{
			// UpdateMenuState is not public, so tests call it this way after changing settings or
			// service state to refresh which items are enabled.
			typeof(ServiceTrayForm<AppSettings, Net2Api, CleanupProgressForm>).GetMethod("UpdateMenuState", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this, null);
		}

		/// <summary>Stops the start-up worker's end and the state timer from reaching a closed tray, and closes the rest.</summary>
		protected override void Dispose(bool disposing)
		{
			// The delegate is rebuilt bound to this tray; delegates with the same target and
			// method are equal, so -= removes a matching handler if one was added.
			MethodInfo completed = typeof(ServiceTrayForm<AppSettings, Net2Api, CleanupProgressForm>).GetMethod("OnStartupCompleted", BindingFlags.NonPublic | BindingFlags.Instance);
			Get<BackgroundWorker>(this, "startupWorker").RunWorkerCompleted -= (RunWorkerCompletedEventHandler)Delegate.CreateDelegate(typeof(RunWorkerCompletedEventHandler), this, completed);
			// The null-conditional operator covers a stateTimer field that holds no timer.
			Get<Timer>(this, "stateTimer")?.Stop();
			// The forms are copied into a list first, because disposing forms changes OpenForms
			// while it is being read.
			foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != this).ToList())
			{
				form.Dispose();
			}
			base.Dispose(disposing);
		}
	}

	public class TrayTests
	{
		[Fact]
		public void StartUpWorkRemovesTheLeftoverLogCopyAndReportsItsProgress()
		{
			// Single fails the test unless exactly one leftover file is listed.
			string leftover = a.TaskDispatcher.LeftoverFiles.Single();
			File.WriteAllText(leftover, "old log copy");
			var reported = new List<int>();

			a.TaskDispatcher.Shared().RemoveLeftoverFiles(reported.Add);

			Assert.False(File.Exists(leftover));
			// Only the last progress value is checked, and it must reach 100.
			Assert.Equal(100, reported.Last());
		}

		[Fact]
		public void ChoosingALanguageSwitchesTheMenuStoresTheChoiceAndTheNextStartUsesIt()
		{
			using (new TestFolder())
			{
				using (var tray = new Tray())
				{
					Assert.Equal("en-US", tray.GetLanguage());
					// The second language item switches the menu texts at once, so Exit reads in
					// German.
					tray.Item("secondLanguageMenuItem").PerformClick();
					Assert.Equal("Beenden", tray.Item("exitMenuItem").Text);
				}
				// The first tray is disposed by now, and a fresh AppSettings reads the stored
				// choice from the settings file.
				Assert.Equal("de-DE", new AppSettings().GetLanguage());
				// Given a null icon, the tray still ends up with a NotifyIcon that has one.
				using (var tray = new Tray(null))
				{
					Assert.NotNull(Tray.Get<NotifyIcon>(tray, "notifyIcon").Icon);
					Assert.Equal("de-DE", tray.GetLanguage());
					tray.SetLanguage("en-US");
					Assert.Equal("Exit", tray.Item("exitMenuItem").Text);
				}
			}
		}

		[Fact]
		public void StartAndStopChangeTheServiceAndRaiseTheStateEvent()
		{
			using (new TestFolder())
			using (var tray = new Tray())
			{
				var states = new List<bool>();
				tray.AddStateChanged((sender, running) => states.Add(running));

				tray.StartService();
				Assert.True(a.ServiceManager.IsRunning());
				tray.StopService();
				Assert.False(a.ServiceManager.IsRunning());
				// One event for each change, in order: true on start, false on stop.
				Assert.Equal(new[] { true, false }, states);

				using (var answers = new DialogAnswers(DialogResult.OK))
				{
					// The item is enabled by hand because the service is stopped; the click then
					// shows the already-stopped box, which is answered OK.
					tray.Item("stopServiceMenuItem").Enabled = true;
					tray.Item("stopServiceMenuItem").PerformClick();
					Assert.Contains(string.Format(Net2MgrBase.Resources.Generic_lang.serviceAlreadyStopped, tray.GetFriendlyName()), answers.All);
				}
			}
		}

		[Fact]
		public void StartIsEnabledOnlyForAConfiguredLicensedOrTrialSetupOrARunningServiceAndExitEnds()
		{
			using (new TestFolder())
			{
				var settings = new AppSettings();
				settings.SetSignedUp(true);
				// Signed up and configured but with no licence kind passed to settings.A, the
				// start item must stay disabled.
				settings.WriteConfiguredSuccessfully(true);
				settings.SaveNow();
				using (var tray = new Tray())
				{
					var managersItem = new ToolStripMenuItem("Manager's own");
					// Items added by a manager are enabled with the running service and disabled
					// while it is stopped.
					tray.AddMenuItems(new List<ToolStripItem> { managersItem });
					tray.UpdateMenu();
					Assert.False(tray.Item("startServiceMenuItem").Enabled, "unlicensed");

					settings.A(a.LicenceKind.TRIAL);
					settings.SaveNow();
					tray.UpdateMenu();
					Assert.True(tray.Item("startServiceMenuItem").Enabled, "trial");
					Assert.False(tray.Item("stopServiceMenuItem").Enabled);
					Assert.False(managersItem.Enabled, "stopped");

					settings.A(a.LicenceKind.Basic);
					settings.SaveNow();
					// The service is started directly, not through the tray, and UpdateMenu then
					// sees it running.
					a.ServiceManager.Start(10);
					tray.UpdateMenu();
					Assert.False(tray.Item("startServiceMenuItem").Enabled, "running");
					Assert.True(tray.Item("stopServiceMenuItem").Enabled, "running");
					Assert.True(managersItem.Enabled, "running");

					// The tray is shown first so that Visible turning false proves Exit hid it.
					tray.Show();
					tray.Item("exitMenuItem").PerformClick();
					Assert.False(tray.Visible, "exit");
				}
			}
		}
	}
}
