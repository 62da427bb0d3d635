/*
 * Tests for the Net2 connection page of the configuration wizard. A MainConfigFormCtrl subclass
 * builds the page with an optional minimal Net2 version and adds the log page after it. The tests
 * type into the host and credential boxes and press connect and sign-up. They then read the status
 * label, which boxes and buttons are enabled, whether Next is enabled, and what WriteSettings
 * stores. The subclass records each operator level the sign-up checks and refuses any level above
 * MaxLevel, so a refused level can be tested against the same server.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using App.MailSettings;
using Dialogs;
using Net2Base;
using Net2MgrBase.Controller;
using Net2MgrBase.Resources;
using Xunit;

namespace Net2MgrBase.Tests
{
	public class Net2PageTests
	{
		/// <summary>The wizard with its Net2 page built its own way, and the log page after it (so Next can be enabled).</summary>
		private class Wizard : MainConfigFormCtrl<AppSettings, Net2Api>, IDisposable
		{
			public readonly I_Controller Page;
			public readonly ConnectionSettingsControl Panel;
			public readonly List<int> LevelsAsked = new List<int>();
			/// <summary>
			/// The levels these tests meet are 0 and 45, so 47 lets both through unless a test
			/// lowers it.
			/// </summary>
			public int MaxLevel = 47;

			public Wizard(int[] minimalNet2Version = null)
			{
				Page = GetNet2ConnectionController(minimalNet2Version);
				m_controllers.Add(Page);
				m_controllers.Add(GetLogController());
				CheckCurrentPage();
				m_mainForm.Show();
				Page.Activate();
				Panel = m_mainForm.Controls.OfType<ConnectionSettingsControl>().Single();
			}

			public AppSettings Settings { get { return m_settings; } }
			public MainForm Form { get { return m_mainForm; } }

			/// <summary>
			/// The level is recorded before the check, so LevelsAsked lists refused levels too. The
			/// &amp;&amp; skips the base check for levels above MaxLevel.
			/// </summary>
			protected override bool HandleCheckOperator(object sender, object operatorLevel)
			{
				LevelsAsked.Add((int)operatorLevel);
				return (int)operatorLevel <= MaxLevel && base.HandleCheckOperator(sender, operatorLevel);
			}

			public T Get<T>(string name) where T : Control
			{
				// Searches the whole control tree by name; Single() requires that name to be
				// unique on the form.
				return (T)Form.Controls.Find(name, true).Single();
			}

			public string Status { get { return Get<Label>("messageLabel").Text; } }

			public void Connect(string host)
			{
				Get<TextBox>("hostTextBox").Text = host;
				Get<Button>("connectButton").PerformClick();
			}

			public void SignUp(string user, string password)
			{
				Get<TextBox>("userNameTextBox").Text = user;
				Get<TextBox>("passwordTextBox").Text = password;
				Get<Button>("authenticateButton").PerformClick();
			}

			/// <summary>Edits a box as the user does: enters it, types, and leaves it.</summary>
			public void Edit(string box, string text)
			{
				TextBox textBox = Get<TextBox>(box);
				// The enter and leave handlers are private, so they are called through reflection
				// with the box as sender. Only the host box has its own leave handler; every other
				// box goes through OnCredentialLeave.
				Panel.GetType().GetMethod("OnTextBoxEnter", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Panel, new object[] { textBox, EventArgs.Empty });
				textBox.Text = text;
				string leave = box == "hostTextBox" ? "OnHostLeave" : "OnCredentialLeave";
				Panel.GetType().GetMethod(leave, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Panel, new object[] { textBox, EventArgs.Empty });
			}

			public void Dispose()
			{
				m_mainForm.Dispose();
				m_tooltip.Dispose();
				m_net2.Dispose();
			}
		}

		[Fact]
		public void ConnectRefusesEmptyUnresolvableAndOldHosts()
		{
			using (new TestFolder())
			using (var wizard = new Wizard())
			{
				// A host made of spaces counts as empty.
				wizard.Connect("  ");
				Assert.Equal(Generic_lang.net2HostNotEmpty, wizard.Status);

				// A .invalid host never resolves. The length check requires more than two
				// characters after the message prefix, so a reason follows it.
				wizard.Connect("no-such-host.invalid");
				Assert.StartsWith(Generic_lang.netConnectionFailedWithMess, wizard.Status);
				Assert.True(wizard.Status.Length > Generic_lang.netConnectionFailedWithMess.Length + 2, "the reason is shown");
				Assert.False(wizard.Get<TextBox>("userNameTextBox").Enabled);
				Assert.False(wizard.Get<Button>("authenticateButton").Enabled);

				wizard.Connect("localhost");
				Assert.Equal("", wizard.Status);
				Assert.True(wizard.Get<TextBox>("userNameTextBox").Enabled);
				Assert.True(wizard.Get<TextBox>("passwordTextBox").Enabled);
			}
			using (new TestFolder())
			using (var wizard = new Wizard(new[] { 7, 0 }))
			{
				wizard.Connect("localhost");
				Assert.Equal(Generic_lang.incompatibleNet2, wizard.Status);
				Assert.False(wizard.Get<TextBox>("userNameTextBox").Enabled);
			}
		}

		[Fact]
		public void SignUpMakesThePageValidAndIsWrittenIntoTheSettings()
		{
			using (new TestFolder())
			{
				using (var wizard = new Wizard())
				{
					var saveEnabled = new List<bool>();
					((Net2ConnectionCtrl<AppSettings>)wizard.Page).OnActivityStartStop += (s, on) => saveEnabled.Add(wizard.Get<Button>("saveButton").Enabled);
					wizard.Connect("localhost");
					Assert.Equal(new[] { false, true }, saveEnabled);
					Assert.False(wizard.Page.IsValid());

					wizard.SignUp("System engineer", "net2");
					Assert.Equal(Generic_lang.net2SignupSuccessful, wizard.Status);
					// This sign-up checks exactly one operator level, 0.
					Assert.Equal(new[] { 0 }, wizard.LevelsAsked);
					Assert.True(wizard.Page.IsValid());
					Assert.True(wizard.Form.NextButtonEnabled);
					Assert.True(wizard.Page.IsChanged());

					// WriteSettings copies the sign-up into the settings, operator id 1 included.
					// SaveNow persists it, so the next wizard in the same folder starts signed up.
					wizard.Page.WriteSettings();
					Assert.False(wizard.Page.IsChanged());
					Assert.Equal("localhost", wizard.Settings.GetNet2Address());
					Assert.Equal(1, wizard.Settings.GetNet2OperatorId());
					Assert.Equal("System engineer", wizard.Settings.GetOperatorName());
					Assert.Equal("net2", wizard.Settings.GetNet2Password());
					Assert.True(wizard.Settings.IsSignedUp());
					wizard.Settings.SaveNow();
				}

				// a new wizard shows the stored sign-up as valid; editing the password or the self-signed option drops it
				using (var wizard = new Wizard())
				{
					Assert.Equal("System engineer", wizard.Get<TextBox>("userNameTextBox").Text);
					Assert.True(wizard.Page.IsValid());
					Assert.True(wizard.Form.NextButtonEnabled);

					// Editing the stored password drops the sign-up: the page turns invalid, Next
					// is disabled, and the page counts as changed.
					wizard.Edit("passwordTextBox", "other");
					Assert.False(wizard.Page.IsValid());
					Assert.False(wizard.Form.NextButtonEnabled);
					Assert.True(wizard.Page.IsChanged());

					wizard.Connect("localhost");
					wizard.SignUp("System engineer", "net2");
					Assert.True(wizard.Form.NextButtonEnabled);
					// Unchecking self-signed after a fresh sign-up also invalidates it and
					// disables the password box.
					wizard.Get<CheckBox>("selfSignedCheckBox").Checked = false;
					Assert.False(wizard.Page.IsValid());
					Assert.False(wizard.Form.NextButtonEnabled);
					Assert.False(wizard.Get<TextBox>("passwordTextBox").Enabled);
				}
			}
		}

		[Fact]
		public void WrongPasswordAndRefusedLevelLeaveThePageInvalid()
		{
			using (new TestFolder())
			using (var wizard = new Wizard())
			{
				wizard.Connect("localhost");
				// A wrong password fails before any level is checked, so LevelsAsked stays empty.
				wizard.SignUp("System engineer", "wrong");
				Assert.Equal(Generic_lang.signupNet2Failed, wizard.Status);
				Assert.Empty(wizard.LevelsAsked);
				Assert.False(wizard.Page.IsValid());

				// With MaxLevel at 10, level 45 is asked once and refused, which the status
				// reports as insufficient rights.
				wizard.MaxLevel = 10;
				wizard.SignUp("Reception", "front-desk");
				Assert.Equal(new[] { 45 }, wizard.LevelsAsked);
				Assert.Equal(Generic_lang.insufficientOperatorRights, wizard.Status);
				Assert.False(wizard.Page.IsValid());
				Assert.False(wizard.Form.NextButtonEnabled);

				// Writing from the refused state must not mark the settings as signed up.
				wizard.Page.WriteSettings();
				Assert.False(wizard.Settings.IsSignedUp());
			}
		}
	}
}
