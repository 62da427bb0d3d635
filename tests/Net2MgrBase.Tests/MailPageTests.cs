/*
 * Tests for the mail settings page that MailSettingsCtrl builds on a plain form. They cover the
 * validity rules as fields are filled, change tracking, writing back into AppSettings, and the
 * test e-mail. For the e-mail, a background thread runs a loopback SMTP listener. It records every
 * command and message line it receives and answers RCPT with a reply chosen by the test. One test
 * therefore sees the mail delivered and the other sees the server's refusal shown in the message
 * box.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Reflection.Emit;
using System.Threading;
using System.Windows.Forms;
using App.MailSettings;
using Dialogs;
using Net2MgrBase.Controller;
using Xunit;

namespace Net2MgrBase.Tests
{
	public class MailPageTests
	{
		/// <summary>
		/// Single() requires exactly one MailSettingsControl on the form.
		/// </summary>
		private static MailSettingsControl PanelOf(Form form)
		{
			return form.Controls.OfType<MailSettingsControl>().Single();
		}

		[Fact]
		public void ValidityRules()
		{
			using (new TestFolder())
			using (Form form = new Form())
			{
				MailSettingsCtrl<AppSettings> page = new MailSettingsCtrl<AppSettings>(form, new AppSettings(), new ToolTip());
				MailSettingsControl panel = PanelOf(form);
				// reported stays null until OnValidityChanged fires. Assert.False on a bool? fails
				// on null, so the check below also proves the event was raised when mail was
				// turned on with empty fields.
				bool? reported = null;
				page.OnValidityChanged += (s, valid) => reported = valid;
				Assert.True(page.IsValid());
				panel.SetUseMail(true);
				Assert.False(reported);
				// A host and a sender alone are not enough; the page turns valid only once a
				// recipient is set as well.
				panel.SetSmtpHost("127.0.0.1");
				panel.SetMailFrom("n2@example.org");
				Assert.False(page.IsValid());
				panel.SetMailTo("admin@example.org");
				Assert.True(page.IsValid());
				// After port 587 is set, the page stays invalid until both a user name and a
				// password are filled in.
				panel.SetSmtpPort(587);
				Assert.False(page.IsValid());
				panel.SetUserName("bob");
				panel.SetPassword("secret");
				Assert.True(page.IsValid());
				// Choosing the Text93 auth type replaces the host with smtp.office365.com, and the
				// page then needs a tenant id.
				panel.SetAuthType(Localization.StringResources.Text93());
				Assert.Equal("smtp.office365.com", panel.GetSmtpHost());
				Assert.False(page.IsValid());
				panel.SetTenantId("contoso");
				Assert.True(page.IsValid());
			}
		}

		[Fact]
		public void IsChangedAndWriteSettings()
		{
			using (new TestFolder())
			using (Form form = new Form())
			{
				AppSettings settings = new AppSettings();
				MailSettingsCtrl<AppSettings> page = new MailSettingsCtrl<AppSettings>(form, settings, new ToolTip());
				MailSettingsControl panel = PanelOf(form);
				Assert.False(page.IsChanged());
				// The SMTP group's top is recorded before filters and reports are switched on, so
				// it can be compared after they are switched off.
				int smtpTop = TestFolder.Find<GroupBox>(form, "smtpGroupBox").Top;
				page.MailFiltersEnabled = true;
				page.MailReportLevelsEnabled = true;
				panel.SetUseMail(true);
				panel.SetSmtpPort(587);
				panel.SetSmtpHost("mail.example.org");
				// These boxes are set through Text and not through panel setters. IsChanged must
				// still notice them, and WriteSettings must still store them.
				TestFolder.Find<TextBox>(form, "userNameTextBox").Text = "bob";
				TestFolder.Find<TextBox>(form, "passwordTextBox").Text = "secret";
				panel.SetFilterLevel(1);
				panel.SetReportsState(0);
				Assert.True(page.IsChanged());
				page.WriteSettings();
				// After WriteSettings the page compares against the written values, so IsChanged
				// is false again.
				Assert.False(page.IsChanged());
				// Comparing all nine values as one array shows them side by side on a mismatch.
				Assert.Equal(new object[] { true, "mail.example.org", 587, "bob", "secret", true, 1, true, 0 },
					new object[] { settings.GetUseMail(), settings.GetSmtpHost(), settings.GetSmtpPort(), settings.GetSmtpUserName(), settings.GetSmtpPassword(), settings.GetMailFiltering(), settings.GetMailFilterLevel(), settings.GetMailReports(), settings.GetMailReportState() });
				Assert.Equal("bob", page.GetSmtpUserName());

				// a manager turning filters and reports off again takes the group away and moves the boxes back
				page.MailFiltersEnabled = false;
				page.MailReportLevelsEnabled = false;
				Assert.False(panel.IsFilteringEnabled() || panel.IsReportsEnabled());
				Assert.Empty(form.Controls.Find("filterGroupBox", true));
				Assert.Equal(smtpTop, TestFolder.Find<GroupBox>(form, "smtpGroupBox").Top);
			}
		}

		/// <summary>
		/// The page names the program (the entry assembly, Net2ServiceMgr.exe) in the test e-mail; xunit's AppDomain has
		/// no entry assembly, so a program of that name with an empty Main is run in it once, which makes it the entry.
		/// </summary>
		private static void EnsureEntryAssembly(string folder)
		{
			// Returns early when an entry assembly already exists, so the dynamic program is built
			// at most once per AppDomain.
			if (Assembly.GetEntryAssembly() != null)
				return;
			// Save access with the folder as its directory writes Net2ServiceMgr.exe into the test
			// folder, where ExecuteAssembly below loads it.
			AssemblyBuilder program = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("Net2ServiceMgr"), AssemblyBuilderAccess.Save, folder);
			TypeBuilder type = program.DefineDynamicModule("Net2ServiceMgr", "Net2ServiceMgr.exe").DefineType("Program");
			MethodBuilder main = type.DefineMethod("Main", MethodAttributes.Static | MethodAttributes.Public, typeof(void), Type.EmptyTypes);
			// Main consists of a single ret.
			main.GetILGenerator().Emit(OpCodes.Ret);
			type.CreateType();
			program.SetEntryPoint(main);
			program.Save("Net2ServiceMgr.exe");
			AppDomain.CurrentDomain.ExecuteAssembly(Path.Combine(folder, "Net2ServiceMgr.exe"));
		}

		/// <summary>
		/// Sends the test e-mail from the page to a small SMTP listener on 127.0.0.1:25 that answers RCPT with
		/// <paramref name="rcptAnswer"/>; gives what the listener received and the texts of the boxes shown.
		/// </summary>
		private static string[] SendTestEmail(string rcptAnswer, out string boxes)
		{
			// The server thread fills received, and it is read only after Join, which waits at
			// most five seconds.
			List<string> received = new List<string>();
			// Binds port 25 on loopback, so the test needs that port free and the right to bind
			// it.
			TcpListener listener = new TcpListener(IPAddress.Loopback, 25);
			listener.Start();
			Thread server = new Thread(() =>
			{
				try
				{
					using (TcpClient client = listener.AcceptTcpClient())
					using (StreamReader reader = new StreamReader(client.GetStream()))
					using (StreamWriter writer = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\r\n" })
					{
						// A five-second receive timeout ends a stalled read with an IOException,
						// which is swallowed like the socket errors raised once the listener
						// stops.
						client.ReceiveTimeout = 5000;
						writer.WriteLine("220 localhost");
						for (string line; (line = reader.ReadLine()) != null; )
						{
							received.Add(line);
							// On DATA, every body line up to the lone "." is recorded. The shared
							// reply below then sees line as "." and answers 250 ok for the
							// message.
							if (line.StartsWith("DATA"))
							{
								writer.WriteLine("354 go on");
								while ((line = reader.ReadLine()) != null && line != ".")
									received.Add(line);
							}
							// Each command gets one reply: RCPT gets the chosen answer, QUIT gets
							// 221, and every other command gets 250 ok.
							writer.WriteLine(line.StartsWith("RCPT") ? rcptAnswer : line.StartsWith("QUIT") ? "221 bye" : "250 ok");
						}
					}
				}
				catch (IOException) { }
				catch (SocketException) { }
			}) { IsBackground = true };
			server.Start();
			try
			{
				using (TestFolder folder = new TestFolder())
				using (Form form = new Form())
				using (DialogAnswers answers = new DialogAnswers(DialogResult.OK))
				{
					// The test e-mail names the entry assembly, so the dynamic program is set up
					// before the page is built.
					EnsureEntryAssembly(folder.Path);
					AppSettings settings = new AppSettings();
					settings.SetUseMail(true);
					settings.SetSmtpHost("127.0.0.1");
					settings.SetMailFrom("n2@example.org");
					settings.SetMailTo("admin@example.org");
					settings.SetSubjectPrefix("[N2] ");
					MailSettingsCtrl<AppSettings> page = new MailSettingsCtrl<AppSettings>(form, settings, new ToolTip());
					form.Show();
					page.Activate();
					// The test button is a private field of the panel, so reflection reads it by
					// name.
					Button button = (Button)typeof(MailSettingsControl).GetField("testEmailButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(PanelOf(form));
					button.PerformClick();
					// answers.All is read before DialogAnswers is disposed.
					boxes = answers.All;
				}
			}
			finally
			{
				// Stopping the listener makes a pending AcceptTcpClient throw a SocketException,
				// which the thread catches, so Join can return.
				listener.Stop();
				server.Join(5000);
			}
			return received.ToArray();
		}

		[Fact]
		public void TestEmailIsReceived()
		{
			string[] received = SendTestEmail("250 ok", out string boxes);
			Assert.Contains("RCPT TO:<admin@example.org>", received);
			// The subject is the "[N2] " prefix followed by the page's own subject text.
			Assert.Contains("Subject: [N2] Configuration status", received);
			Assert.Contains("Test email has been sent", boxes);
		}

		[Fact]
		public void RefusedTestEmailShowsServersReason()
		{
			// A 550 reply to RCPT must stop the client before DATA. The server's reason must reach
			// the box in place of the success message.
			string[] received = SendTestEmail("550 5.1.1 admin@example.org: Recipient address rejected", out string boxes);
			Assert.DoesNotContain(received, l => l.StartsWith("DATA"));
			Assert.Contains("Recipient address rejected", boxes);
			Assert.DoesNotContain("Test email has been sent", boxes);
		}
	}
}
