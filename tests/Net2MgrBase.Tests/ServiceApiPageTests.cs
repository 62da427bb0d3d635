/*
 * Tests for the Service API settings page, ServiceAPISettingsCtrl, working on a ServiceApiSettings
 * object. They cover validity as the interface and fields change, the certificate box opening a
 * file dialog, and the certificate check on a PKCS#12 file written from the embedded base64. They
 * also cover saving, which moves the URL reservation and the firewall rule, read back through
 * NetshRunner and Firewall. ApiManager adds the page through the wizard controller's setup hook so
 * it is wired to the wizard's validity handling. Filled builds settings that have every credential
 * set for a given interface and port.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Dialogs;
using Net2Base.DAO;
using Net2MgrBase.Controller;
using Net2MgrBase.Resources;
using NetworkUtils;
using Xunit;

namespace Net2MgrBase.Tests
{
	public class ServiceApiPageTests
	{
		// Self-signed "CN=Net2 API Test" (RSA 512, until 2046) with its key, password "secret"; made once with openssl
		// (PBE-SHA1-3DES, which Mono reads), as Mono 6.8 cannot create a certificate (CertificateRequest throws).
		private const string Pfx =
			"MIIEYQIBAzCCBCcGCSqGSIb3DQEHAaCCBBgEggQUMIIEEDCCAi8GCSqGSIb3DQEHBqCCAiAwggIcAgEAMIICFQYJKoZIhvcNAQcB" +
			"MBwGCiqGSIb3DQEMAQMwDgQIydrsssRkkIECAggAgIIB6OJCXqp1GNhYDoHh1fNHjEbAqEw1rmgFfYmjGx4rw3u4nDLIxhTF6WcI" +
			"BGpk+OE52ERpxSMXq6jk5orxDogms+mgLXXdbKASwvLWmoCMy4OdSn48CjzF9j13+BtLv641YGeVkd0K23VGBqQzUqVncX8FKghf" +
			"0xND1jEPqgMONJQYw/mIinTD7CsH+mf8DXJ1X8SRTnmKmylm6sExRy+v9PExbdHv4e6tELdyKTZuasEOBGX9wypUAWejguEbYZtj" +
			"NQZt8wkQ32MKZXcMJJmaVcBMNSyiVTLskiClowSfOZUBpe7B/nm5y0VoN2JFzw9C2Rt8qXMCpV6QkX9Z3ueMrTfSs5EWqz9VcBJg" +
			"yyF94lX8FeJFRXj84LhwXuvW1V5IQ+2tPnPM0JOFqyMBi/LtPMjicmM3WhWCXQ0aPKcn8WbzkNBloenjui8JI8+iMKO/sn/Z/qT6" +
			"vc+zrbdugv6vJ4X9GqHmsFp6jwil9UIUeOk7wJJoDfKlBWxcb2vwBAcjNuJM7epePWxGeZGxNoNzZEGnCIJUHfzvkzTg9dPQO+GW" +
			"0P6V7zrO1Izw9fAV9cNa7Qdb+usJ8Gvv1HNx+DG+qx3prQVQyepjhslALizZR3tgtT+cbEBxEG3HlpXbnTfnDD3tYaaWRxpzMIIB" +
			"2QYJKoZIhvcNAQcBoIIBygSCAcYwggHCMIIBvgYLKoZIhvcNAQwKAQKgggGGMIIBgjAcBgoqhkiG9w0BDAEDMA4ECNPoa/vpSL6S" +
			"AgIIAASCAWCYMlioCf5qVbiA4Eesh3v3bTLdok07i+HU2wTDF8d1c+FmqI+wVEtXAhLdqd+GxaVcKDnyBEpogC9/SsQKlYREQQ8L" +
			"8fsTFe1l/PBc8/sDaCVk21LzL2xuKyy/ICZogdR9om0WiuupMRvfbIVYSm9RQOoCBeehDKVSvN9gyk6nTkM1OjDD2/k/bdR+BvWs" +
			"yCmCpNE86TL/m6xlkKK0vVnSy9rLrPuayAFN8gJz6C+i1lwueDsJBJ57Yj3mWvPqftnwP+1o78L77wdn9eO1K9+M9qFOqE0EFgoD" +
			"TYA8dAJjjNRV2bTPKUHuxr0Hi+URWOUcbIGxCpkvuO+4+osNnoNdAew9BzUCu+P6N/+J769OaY/cbugmUggf7Z8Oqj82DiYAi6mh" +
			"RFt8BGyFJNx1IpHyknVsGPkG+e1jfDQrpDHE7QaBADya7EYMmeu0QGSTsH8slLydv/6dgHd5yDT/K43CMSUwIwYJKoZIhvcNAQkV" +
			"MRYEFMuoeRigAy7ikWmhtpxQuu0h0InIMDEwITAJBgUrDgMCGgUABBQ+pk1gjnJKQchU37itvERtBxM11wQIF3OQ7yc0zocCAggA";

		/// <summary>A manager that adds the page to the wizard, through MainConfigFormCtrl's protected members.</summary>
		private class ApiManager : MainConfigFormCtrl<AppSettings, Net2Base.Net2Api>
		{
			public ServiceApiSettings Settings;
			public ServiceAPISettingsCtrl Page;
			public Form Form { get { return m_mainForm; } }

			/// <summary>
			/// Settings has to be assigned before Init, as the tests do with an object initializer,
			/// because this hook hands it to the page.
			/// </summary>
			protected override void SetupPanels()
			{
				Page = new ServiceAPISettingsCtrl(m_mainForm, Settings, m_tooltip);
				m_controllers.Add(Page);
				Page.OnValidityChanged += HandleControllerValidityChanged;
				Page.Init();
			}
		}

		private static ServiceApiSettings Filled(ServiceAPIInterfaceType apiInterface, int port, string certFile = "api.pfx")
		{
			// The certificate file defaults to a bare name; tests that check the certificate pass
			// a full path.
			return new ServiceApiSettings { InputServiceAPIInterface = apiInterface, InputServiceAPIPort = port, ServiceAPICertFile = certFile, ServiceAPICertPassword = "secret", ServiceAPIUserName = "api", ServiceAPIPassword = "pw" };
		}

		[Fact]
		public void ValidityFollowsTheInterfaceAndEveryEdit()
		{
			using (var folder = new TestFolder())
			{
				var manager = new ApiManager { Settings = new ServiceApiSettings() };
				manager.Init();
				var validity = new List<bool>();
				manager.Page.OnValidityChanged += (s, valid) => validity.Add(valid);
				Form form = manager.Form;
				// A new ServiceApiSettings is valid before anything is chosen.
				Assert.True(manager.Page.IsValid());

				// Index 1 needs credentials. Every edit raises the event even when validity stays
				// the same, so the three fields give false, false, true after the false from the
				// selection.
				TestFolder.Find<ComboBox>(form, "interfaceComboBox").SelectedIndex = 1;
				Assert.Equal(new[] { false }, validity);
				TestFolder.Find<TextBox>(form, "userNameTextBox").Text = "api";
				TestFolder.Find<TextBox>(form, "passwordTextBox").Text = "pw";
				TestFolder.Find<TextBox>(form, "certPasswordTextBox").Text = "secret";
				Assert.Equal(new[] { false, false, false, true }, validity);
				App.MailSettings.ServiceApiSettingsPanel panel = form.Controls.OfType<App.MailSettings.ServiceApiSettingsPanel>().Single();
				// An empty certificate file invalidates the page. A path in the test folder, where
				// no file was written, makes it valid again.
				panel.CertFile = "";
				Assert.False(validity.Last());
				panel.CertFile = folder.File("api.pfx");
				Assert.True(validity.Last());

				// Index 2 is still valid, but a password of one space does not count as filled.
				// Index 0 is valid despite that blank password.
				TestFolder.Find<ComboBox>(form, "interfaceComboBox").SelectedIndex = 2;
				Assert.True(validity.Last());
				TestFolder.Find<TextBox>(form, "passwordTextBox").Text = " ";
				Assert.False(validity.Last());
				Assert.False(manager.Page.IsValid());
				TestFolder.Find<ComboBox>(form, "interfaceComboBox").SelectedIndex = 0;
				Assert.True(validity.Last());
				form.Dispose();
			}
		}

		[Fact]
		public void CertBoxOpensTheFileDialogOnANewSetup()
		{
			// Cancel answers the file dialog, and the box must still show the default name
			// afterwards.
			using (var form = new Form())
			using (var answers = new DialogAnswers(DialogResult.Cancel))
			{
				var page = new ServiceAPISettingsCtrl(form, new ServiceApiSettings(), new ToolTip());
				page.Init();
				page.Activate();
				form.Show();
				TextBox box = TestFolder.Find<TextBox>(form, "certFileTextBox");
				// Control.OnClick is protected, so reflection invokes it to raise the box's Click.
				typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { EventArgs.Empty });
				Assert.Single(answers.Shown);
				// The dialog text holds the suggested file name, the name of the application's
				// base directory and the "Look in:" label, so the dialog opens in that directory.
				Assert.Contains("ServiceAPI.pfx " + new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory).Name + " Look in:", answers.Shown[0]);
				Assert.True(box.Visible);
				Assert.Equal("ServiceAPI.pfx", box.Text);
			}
		}

		[Fact]
		public void CheckCertificateListsItOrSaysWhyNot()
		{
			using (var folder = new TestFolder())
			using (var form = new Form())
			using (var answers = new DialogAnswers(DialogResult.OK, DialogResult.OK))
			{
				File.WriteAllBytes(folder.File("api.pfx"), Convert.FromBase64String(Pfx));
				// Filled gets the full path of the written file, so the check reads this
				// certificate.
				var page = new ServiceAPISettingsCtrl(form, Filled(ServiceAPIInterfaceType.All, 6091, folder.File("api.pfx")), new ToolTip());
				page.Init();
				page.Activate();
				form.Show();

				// With the right password, one info box lists subject, issuer and expiry; both
				// subject and issuer show the same CN.
				TestFolder.Find<Button>(form, "checkCertificateButton").PerformClick();
				Assert.StartsWith(Generic_lang.info + ": ", answers.Shown[0]);
				Assert.Contains(Generic_lang.subject + ": CN=Net2 API Test", answers.Shown[0]);
				Assert.Contains(Generic_lang.issuer + ": CN=Net2 API Test", answers.Shown[0]);
				Assert.Contains(Generic_lang.expires + ": ", answers.Shown[0]);
				Assert.Contains("2046", answers.Shown[0]);

				// A wrong password adds exactly one box, an error that names no certificate
				// details.
				TestFolder.Find<TextBox>(form, "certPasswordTextBox").Text = "wrong";
				TestFolder.Find<Button>(form, "checkCertificateButton").PerformClick();
				Assert.Equal(2, answers.Shown.Count);
				Assert.StartsWith(Generic_lang.error + ": ", answers.Shown[1]);
				Assert.DoesNotContain("CN=Net2 API Test", answers.Shown[1]);
			}
		}

		[Fact]
		public void SaveMovesTheUrlReservationAndTheFirewallRule()
		{
			using (var folder = new TestFolder())
			using (var form = new Form())
			using (var answers = new DialogAnswers(DialogResult.OK))
			{
				// This reservation for the old local URL exists before the save; afterwards only
				// the new reservation is listed.
				NetshRunner.AddUrlAcl("http://localhost:6091/");
				ServiceApiSettings settings = Filled(ServiceAPIInterfaceType.Local, 6091);
				var page = new ServiceAPISettingsCtrl(form, settings, new ToolTip());
				page.Init();

				// Index 2, which the assertion shows is All, on port 7000 yields an https
				// reservation for every host name and one firewall rule whose third field is the
				// port.
				TestFolder.Find<ComboBox>(form, "interfaceComboBox").SelectedIndex = 2;
				TestFolder.Find<NumericUpDown>(form, "portNumeric").Value = 7000;
				TestFolder.Find<TextBox>(form, "userNameTextBox").Text = "other";
				Assert.True(page.IsChanged());
				page.WriteSettings();
				Assert.Equal(ServiceAPIInterfaceType.All, settings.InputServiceAPIInterface);
				Assert.Equal(7000, settings.InputServiceAPIPort);
				Assert.Equal("other", settings.ServiceAPIUserName);
				Assert.False(page.IsChanged());
				Assert.Equal(new[] { "https://+:7000/" }, NetshRunner.Reservations());
				Assert.Equal("7000", Firewall.Rules().Single()[2]);

				// Index 0 removes both the reservation and the firewall rule and shows no box.
				TestFolder.Find<ComboBox>(form, "interfaceComboBox").SelectedIndex = 0;
				page.WriteSettings();
				Assert.Empty(NetshRunner.Reservations());
				Assert.Empty(Firewall.Rules());
				Assert.Empty(answers.Shown);

				// a reservation netsh refuses (it exists already) is reported
				NetshRunner.AddUrlAcl("http://localhost:7000/");
				// Index 1 on port 7000 tries to add the reservation that was just added. The
				// failure appears as exactly one box, with the error prefix and setACLFailed.
				TestFolder.Find<ComboBox>(form, "interfaceComboBox").SelectedIndex = 1;
				page.WriteSettings();
				Assert.Single(answers.Shown);
				Assert.StartsWith(Generic_lang.error + ": " + Generic_lang.setACLFailed, answers.Shown[0]);
			}
		}
	}
}
