/*
 * Tests for the licence handling. The first test drives the licence page that LicenceHandlerCtrl
 * builds inside a MainForm. The second checks how AppSettings values survive across instances, the
 * third checks the tray's check of a licence file, and the last checks the LicenceKindFormatter
 * rules. Licences are JSON dictionaries built by the two helpers. Each has a machine entry taken
 * from a LicenceKindFormatter, a kind, an expiry date and a fixed signature string. Tests that
 * write the licence file delete it in a finally block, so no later test starts with one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using a;
using App.MailSettings;
using Dialogs;
using Net2MgrBase.Controller;
using Net2MgrBase.Resources;
using Xunit;

namespace Net2MgrBase.Tests
{
	public class LicenceTests
	{
		/// <summary>
		/// Serialises the dictionary with JavaScriptSerializer as one flat JSON object and
		/// overwrites the file at AppSettings.W(). Callers delete that file again in a finally
		/// block.
		/// </summary>
		private static void WriteLicence(Dictionary<string, string> licence)
		{
			File.WriteAllText(AppSettings.W(), new JavaScriptSerializer().Serialize(licence));
		}

		/// <summary>
		/// The expiry is today plus days, written as yyyy-MM-dd. The defaults give a PRO licence
		/// expiring 30 days from today, and days: -1 gives yesterday's date. The signature entry is
		/// the same fixed string in every licence built here.
		/// </summary>
		private static Dictionary<string, string> LicenceForThisMachine(string kind = "PRO", int days = 30)
		{
			return new Dictionary<string, string>
			{
				{ "machine", new LicenceKindFormatter(LicenceKind.PRO).B() },
				{ "kind", kind },
				{ "expires", DateTime.Today.AddDays(days).ToString("yyyy-MM-dd") },
				{ "signature", "c2lnbmVk" }
			};
		}

		[Fact]
		public void LicencePageShowsTheStateChangesTheKindExportsTheIdentifierAndRechecksAnImport()
		{
			// GetTempFileName creates the file before the page exports into it. It is deleted only
			// after the using blocks have disposed the forms.
			string export = Path.GetTempFileName();
			using (new TestFolder())
			using (var tray = new Tray())
			using (var form = new MainForm())
			{
				var settings = new AppSettings();
				var page = new LicenceHandlerCtrl<AppSettings>(form, settings, tray, new ToolTip());
				page.Init();
				// After Init, exactly one LicenceView must be on the form, or Single() throws.
				LicenceView view = form.Controls.OfType<LicenceView>().Single();
				Assert.Equal(settings.GetApplicationVersion(), Tray.Get<Label>(view, "LblVersion").Text);
				Assert.Equal(Generic_lang.notLicenced, Tray.Get<Label>(view, "LblLicenceStatus").Text);
				Assert.True(Tray.Get<RadioButton>(view, "RBctlUltimLicence").Enabled);
				Assert.Equal(settings.a(settings.B()), Tray.Get<TextBox>(view, "TxtLicenceHashValue").Text);

				// Checking the professional radio button must update the hash box and also change
				// the kind the settings report. The NotEqual below makes sure the two kinds give
				// different texts, so the box check would catch a change that never happened.
				Tray.Get<RadioButton>(view, "RBctlProfLicence").Checked = true;
				Assert.Equal(settings.a(LicenceKind.Professional), Tray.Get<TextBox>(view, "TxtLicenceHashValue").Text);
				Assert.NotEqual(settings.a(LicenceKind.Basic), settings.a(LicenceKind.Professional));
				Assert.Equal(LicenceKind.Professional, settings.B());

				// The two OK answers cover the two message boxes raised below. The first confirms
				// the written export and the second gives the result of the import check.
				using (var answers = new DialogAnswers(DialogResult.OK, DialogResult.OK))
				{
					view.FileChosen(export);
					Assert.Contains(settings.a(LicenceKind.Professional), File.ReadAllText(export));
					Assert.Contains(Generic_lang.licenceFileWritten + ": " + export, answers.All);

					// The licence file exists only for the import check. The finally removes it
					// even if the import throws.
					try
					{
						WriteLicence(LicenceForThisMachine());
						view.LicenceImported(view, EventArgs.Empty);
					}
					finally
					{
						File.Delete(AppSettings.W());
					}
					// The second box holds the import's result, which still reports not licensed
					// for this licence.
					Assert.Contains(Generic_lang.notLicenced, answers.Shown[1]);
				}
				// A fresh AppSettings reads the professional kind, so the radio button change was
				// persisted and not held only in this instance.
				Assert.Equal(LicenceKind.Professional, new AppSettings().B());
			}
			File.Delete(export);
		}

		[Fact]
		public void SettingsSurviveANewInstanceAndAnInstanceAlreadyOpenSeesTheSave()
		{
			using (var folder = new TestFolder())
			{
				// A second instance is created while the first is still open, and both save, the
				// first one last. A third instance must still see the first's language and the
				// second's SMTP values, so the later save does not drop the earlier instance's
				// changes.
				var open = new AppSettings();
				Assert.False(open.IsConfiguredSuccessfully());
				Assert.Equal(LicenceKind.Unlicensed, open.B());
				open.SetLanguage("de-DE");

				var wizard = new AppSettings();
				wizard.SetSmtpHost("mail.example.org");
				wizard.SetSmtpPort(587);
				wizard.SetSmtpUserName("mailer");
				wizard.SetSmtpPassword("secret");
				wizard.WriteConfiguredSuccessfully(true);
				wizard.SaveNow();
				open.SaveNow();

				var again = new AppSettings();
				Assert.Equal("de-DE", again.GetLanguage());
				Assert.Equal("mail.example.org", again.GetSmtpHost());
				Assert.Equal(587, again.GetSmtpPort());
				Assert.Equal("mailer", again.GetSmtpUserName());
				Assert.Equal("secret", again.GetSmtpPassword());
				// The first instance also sees the configured flag that only the second instance
				// wrote.
				Assert.True(open.IsConfiguredSuccessfully());

				// Placing the settings file beneath the path of settings.json, treated here as a
				// directory, makes the save fail. The failure has to surface as
				// SettingsSaveException.
				AppSettings.SettingsFile = Path.Combine(folder.File("settings.json"), "in-a-file");
				Assert.Throws<SettingsSaveException>(() => again.SaveNow());
			}
		}

		[Fact]
		public void TheTrayRefusesAMissingABrokenAndAnUnsignedLicence()
		{
			using (new TestFolder())
			using (var tray = new Tray())
			{
				try
				{
					// The tray must refuse three files in turn: none, unparsable text, and a
					// well-formed licence with the fixed signature. The assert message names each
					// case.
					Assert.False(tray.IsLicensed(LicenceKind.PRO), "missing");
					File.WriteAllText(AppSettings.W(), "{ not json");
					Assert.False(tray.IsLicensed(LicenceKind.PRO), "bad JSON");
					WriteLicence(LicenceForThisMachine());
					Assert.False(tray.IsLicensed(LicenceKind.PRO), "unsigned");
					// Even the refused licence is still read for its kind and expiry, which come
					// back as written: "PRO" and the date 30 days from today.
					Assert.Equal("PRO", tray.GetLicenceTypeAsString());
					Assert.Equal(DateTime.Today.AddDays(30), tray.GetLicenceExpirationDate());
				}
				finally
				{
					File.Delete(AppSettings.W());
				}
			}
		}

		[Fact]
		public void LicenceRulesCheckMachineExpiryKindAndCovering()
		{
			// No file is written here; every check is given a dictionary or kinds directly.
			var formatter = new LicenceKindFormatter(LicenceKind.PRO);
			Dictionary<string, string> licence = LicenceForThisMachine();
			Assert.True(formatter.a(licence));
			// The copy differs from the passing licence only in its machine entry, so the failure
			// can come only from that entry.
			Assert.False(formatter.a(new Dictionary<string, string>(licence) { ["machine"] = "0000-0000-0000-0000" }), "other machine");
			Assert.True(formatter.B(licence));
			Assert.False(formatter.B(LicenceForThisMachine(days: -1)), "expired");
			// The kind returned through the out parameter has to map back to PRO.
			Assert.True(formatter.A(licence, out string kind) && formatter.B(kind) == LicenceKind.PRO);
			Assert.False(formatter.A(LicenceForThisMachine(kind: "GOLD"), out _), "wrong kind");
			Assert.False(formatter.A(licence), "unsigned");

			// The argument order matters: PRO with BASIC passes but BASIC with PRO fails.
			// Unlicensed as the second kind fails, and ALL is expected to fail here because the
			// message leaves ALL to the tray's own check.
			Assert.True(formatter.A(LicenceKind.PRO, LicenceKind.BASIC));
			Assert.True(formatter.A(LicenceKind.FULL, LicenceKind.ENTERPRISE));
			Assert.False(formatter.A(LicenceKind.BASIC, LicenceKind.PRO));
			Assert.False(formatter.A(LicenceKind.PRO, LicenceKind.Unlicensed));
			Assert.False(formatter.A(LicenceKind.ALL, LicenceKind.BASIC), "ALL is the tray's own rule");
		}
	}
}
