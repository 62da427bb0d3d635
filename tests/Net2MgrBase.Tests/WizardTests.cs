/*
 * Tests the complete wizard as the tray's Configure opens it, with every page: Next and Previous
 * following page validity and concealed pages, saving, closing with unsaved changes, restarting a
 * running service after a save, and Exit from a wizard opened by Configure ending the program.
 * StoreSetup writes the settings file before each Wizard is built, because the wizard reads the
 * settings when it is constructed. Private controls are reached with Tray.Get and clicked, and
 * DialogAnswers answers the prompts from a timer. Pump keeps the message loop running until a
 * condition holds, which the tests need because a restart and its error boxes finish after the
 * click has returned.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using App.MailSettings;
using Dialogs;
using Net2Base;
using Net2MgrBase.Controller;
using Net2MgrBase.Resources;
using Xunit;

namespace Net2MgrBase.Tests
{
	public class WizardTests
	{
		/// <summary>The wizard as the tray's Configure opens it, with all its pages.</summary>
		private class Wizard : MainConfigFormCtrl<AppSettings, Net2Api>, IDisposable
		{
			/// <summary>
			/// The tray is set as both controllers before Init builds the pages.
			/// </summary>
			public Wizard(Tray tray)
			{
				SetControllers(tray, tray);
				Init();
			}

			public MainForm Form { get { return m_mainForm; } }
			public I_Controller Page(int index) { return m_controllers[index]; }
			public bool NextEnabled { get { return m_mainForm.NextButtonEnabled; } }
			/// <summary>
			/// The named field holds a Button or a ToolStripMenuItem; both have PerformClick but
			/// share no interface that declares it, so the call goes through dynamic.
			/// </summary>
			public void Click(string control) { ((dynamic)Tray.Get<object>(m_mainForm, control)).PerformClick(); }
			/// <summary>
			/// Exactly one LicenceView is expected among the form's top-level controls; ticking its
			/// professional radio button is the change that Save is expected to store.
			/// </summary>
			public void ChooseProfessional() { Tray.Get<RadioButton>(m_mainForm.Controls.OfType<LicenceView>().Single(), "RBctlProfLicence").Checked = true; }
			/// <summary>
			/// Changing the mail subject prefix gives the wizard an unsaved change.
			/// </summary>
			public void EditMailPrefix() { m_mainForm.Controls.OfType<MailSettingsControl>().Single().SetSubjectPrefix("[N2]"); }

			public void Dispose()
			{
				m_mainForm.Dispose();
			}
		}

		/// <summary>Settings of a signed-up Net2 connection (the first page is then valid) and a chosen licence kind.</summary>
		private static void StoreSetup(bool signedUp)
		{
			// A fresh AppSettings is used, so earlier calls leave nothing behind but what was
			// saved to the file.
			var settings = new AppSettings();
			settings.SetSignedUp(signedUp);
			settings.SetNet2Address("localhost");
			settings.SetOperatorName("System engineer");
			settings.A(a.LicenceKind.Basic);
			settings.SaveNow();
		}

		/// <summary>
		/// Runs Application.DoEvents until the condition holds or the time is up; it returns either
		/// way, and the caller's assertion tells which happened.
		/// </summary>
		private static void Pump(Func<bool> until, int milliseconds)
		{
			var clock = Stopwatch.StartNew();
			while (!until() && clock.ElapsedMilliseconds < milliseconds)
			{
				Application.DoEvents();
			}
		}

		[Fact]
		public void NextFollowsValiditySkipsConcealedPagesAndPreviousGoesBack()
		{
			using (new TestFolder())
			using (var tray = new Tray())
			{
				StoreSetup(signedUp: false);
				using (var wizard = new Wizard(tray))
				{
					// Without sign-up the first page is invalid, so Next is disabled.
					Assert.Equal(0, wizard.CurrentPageIndex);
					Assert.False(wizard.NextEnabled);
				}
				StoreSetup(signedUp: true);
				using (var wizard = new Wizard(tray))
				{
					Assert.True(wizard.NextEnabled);
					// With page 1 concealed, Next goes from 0 to 2 and Previous from 2 back to 0.
					wizard.Page(1).MustBeConcealed = true;
					wizard.Form.Show();
					wizard.Click("nextButton");
					Assert.Equal(2, wizard.CurrentPageIndex);
					wizard.Click("previousButton");
					Assert.Equal(0, wizard.CurrentPageIndex);

					wizard.Click("aboutMenuItem");
					// The about box is a CleanupProgressForm; Last takes the one opened most
					// recently.
					CleanupProgressForm about = Application.OpenForms.OfType<CleanupProgressForm>().Last();
					Assert.Equal(new AppSettings().GetApplicationVersion(), Tray.Get<Label>(about, "serviceVersionLabel").Text);
				}
			}
		}

		[Fact]
		public void SaveWritesThePagesAndMarksTheSettingsConfiguredOrNot()
		{
			using (new TestFolder())
			using (var tray = new Tray())
			{
				StoreSetup(signedUp: true);
				using (var wizard = new Wizard(tray))
				{
					wizard.Form.Show();
					wizard.ChooseProfessional();
					wizard.Click("saveButton");
				}
				// The professional choice made on the licence page is what a fresh AppSettings
				// reads back after the save.
				Assert.Equal(a.LicenceKind.Professional, new AppSettings().B());
				Assert.True(new AppSettings().IsConfiguredSuccessfully());

				StoreSetup(signedUp: false);
				using (var wizard = new Wizard(tray))
				{
					wizard.Form.Show();
					// Saving from the menu while not signed up leaves the settings marked not
					// configured.
					wizard.Click("saveSettingsMenuItem");
				}
				Assert.False(new AppSettings().IsConfiguredSuccessfully());
			}
		}

		[Fact]
		public void ClosingWithUnsavedChangesAsksYesSavesNoLeavesThemCancelStaysOpen()
		{
			using (new TestFolder())
			using (var tray = new Tray())
			{
				StoreSetup(signedUp: true);
				// Each answer gets its own wizard: Cancel keeps it open, No closes without saving,
				// Yes saves and closes.
				foreach (DialogResult answer in new[] { DialogResult.Cancel, DialogResult.No, DialogResult.Yes })
				{
					using (var wizard = new Wizard(tray))
					using (var answers = new DialogAnswers(answer))
					{
						wizard.Form.Show();
						wizard.EditMailPrefix();
						wizard.Click("closeButton");
						Assert.Contains(Generic_lang.saveFirst, answers.All);
						Assert.Equal(answer == DialogResult.Cancel, wizard.Form.Visible);
						Assert.Equal(answer == DialogResult.Yes, new AppSettings().GetSubjectPrefix() == "[N2]");
					}
				}
			}
		}

		[Fact]
		public void SavingAChangeWhileTheServiceRunsRestartsIt()
		{
			using (new TestFolder())
			using (var tray = new Tray())
			{
				StoreSetup(signedUp: true);
				tray.StartService();
				using (var wizard = new Wizard(tray))
				using (var answers = new DialogAnswers(DialogResult.No, DialogResult.Cancel, DialogResult.Yes, DialogResult.Yes, DialogResult.OK, DialogResult.Yes))
				{
					wizard.Form.Show();
					wizard.EditMailPrefix();
					wizard.Click("saveButton");
					wizard.Click("saveButton");
					Assert.True(a.ServiceManager.IsRunning(), "No and Cancel leave the service running");
					Assert.Equal("", new AppSettings().GetSubjectPrefix());
					wizard.Click("saveButton");
					Assert.Contains(Generic_lang.restartService, answers.All);
					Assert.False(a.ServiceManager.IsRunning(), "stopped for the restart");
					// The restart finishes after the click returns, so the loop is pumped until
					// the service runs again.
					Pump(() => a.ServiceManager.IsRunning(), 5000);
					Assert.True(a.ServiceManager.IsRunning(), "started again");
					Assert.Equal("[N2]", new AppSettings().GetSubjectPrefix());

					// a restart that cannot start the service gives the wizard back
					wizard.Form.Controls.OfType<MailSettingsControl>().Single().SetSubjectPrefix("[N3]");
					wizard.Click("saveButton");
					// The service is marked disabled after the save has begun, so starting it
					// again fails; the fifth box is that failure.
					a.ServiceManager.Write(new a.ServiceManager.State { Disabled = true });
					Pump(() => answers.Shown.Count == 5, 5000);
					Assert.Contains("it is disabled", answers.Shown.Last());
					// After the failed restart, the menu and the Save button are enabled again.
					Assert.True(wizard.Form.MainMenuStrip.Enabled);
					Assert.True(Tray.Get<Button>(wizard.Form, "saveButton").Enabled);

					// closing with a change waits for the restart, then closes
					a.ServiceManager.Write(new a.ServiceManager.State { Running = true });
					wizard.EditMailPrefix();
					wizard.Click("closeButton");
					// The sixth answer, Yes, saves the change, and the wizard stays open until the
					// restart is done.
					Assert.True(wizard.Form.Visible, "open while the service restarts");
					Pump(() => !wizard.Form.Visible, 5000);
					Assert.True(a.ServiceManager.IsRunning(), "started again before closing");
					Assert.False(wizard.Form.Visible);
				}
			}
		}

		[Fact]
		public void ConfigureOpensTheWizardAndItsExitEndsTheProgram()
		{
			using (new TestFolder())
			using (var tray = new Tray())
			using (var exit = new Timer { Interval = 100 })
			{
				StoreSetup(signedUp: true);
				MainForm wizard = null;
				exit.Tick += (s, e) =>
				{
					wizard = Application.OpenForms.OfType<MainForm>().Single();
					// The timer is stopped before the click so it does not fire again.
					exit.Stop();
					((ToolStripMenuItem)Tray.Get<object>(wizard, "exitMenuItem")).PerformClick();
				};
				exit.Start();
				tray.Show();
				tray.Item("configureMenuItem").PerformClick();
				Assert.False(wizard.Visible);
				// Exit from the wizard disposed the tray as well.
				Assert.True(tray.IsDisposed);
			}
		}
	}
}
