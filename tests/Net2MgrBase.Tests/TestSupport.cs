using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Net2MgrBase.Tests
{
	/// <summary>
	/// Answers the modal dialogs that the code under test shows, in turn, and keeps what each said.
	/// </summary>
	public class DialogAnswers : IDisposable
	{
		private readonly Queue<DialogResult> m_answers;
		/// <summary>
		/// A Forms timer ticks inside the modal dialog's own message loop.
		/// </summary>
		private readonly Timer m_timer = new Timer { Interval = 30 };

		/// <summary>The texts of the dialogs answered: caption and message.</summary>
		public readonly List<string> Shown = new List<string>();

		public DialogAnswers(params DialogResult[] answers)
		{
			m_answers = new Queue<DialogResult>(answers);
			m_timer.Tick += (s, e) => AnswerOpenDialog();
			m_timer.Start();
		}

		private void AnswerOpenDialog()
		{
			// The last visible modal form is the one on top.
			Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
			if (dialog == null)
			{
				return;
			}
			// The caption comes from dialog.Text, which is why TextOf leaves a form's own text
			// out.
			Shown.Add(dialog.Text + ": " + TextOf(dialog));
			// With no answers left, each dialog gets Cancel.
			dialog.DialogResult = m_answers.Count > 0 ? m_answers.Dequeue() : DialogResult.Cancel;
		}

		private static string TextOf(Control control)
		{
			// Mono's own message box draws its text instead of holding it in a label
			FieldInfo monoText = control.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
			string own = monoText != null ? (string)monoText.GetValue(control) : control is Form ? "" : control.Text;
			return string.Join(" ", new[] { own }.Concat(control.Controls.Cast<Control>().Select(TextOf)).Where(t => !string.IsNullOrEmpty(t)));
		}

		public string All { get { return string.Join("\n", Shown); } }

		public void Dispose()
		{
			m_timer.Dispose();
		}
	}

	/// <summary>
	/// Points the settings file and the stand-ins' state at a fresh folder of the test's own, and removes it after.
	/// </summary>
	public class TestFolder : IDisposable
	{
		/// <summary>
		/// A GUID gives every test its own folder.
		/// </summary>
		public readonly string Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "n2m-test-" + Guid.NewGuid().ToString("N"));

		public TestFolder()
		{
			Directory.CreateDirectory(Path);
			// These paths are static and shared by all tests. That is why the assembly disables
			// test parallelization.
			Dialogs.AppSettings.SettingsFile = File("settings.json");
			a.ServiceManager.StateFile = File("service.json");
			NetworkUtils.Firewall.RulesFile = File("firewall.rules");
			NetworkUtils.NetshRunner.ReservationsFile = File("urlacl.txt");
			Net2MgrBase.WebServerConfiguratorClient.IntoAccessWebServerStub.Folder = File("webserver");
		}

		/// <summary>A control of a form or panel, by its name.</summary>
		public static T Find<T>(Control root, string name) where T : Control
		{
			// Single throws unless exactly one control of that name exists anywhere below root.
			return (T)root.Controls.Find(name, true).Single();
		}

		public string File(string name)
		{
			return System.IO.Path.Combine(Path, name);
		}

		public void Dispose()
		{
			// A folder still in use is left in place rather than failing the test.
			try { Directory.Delete(Path, true); } catch (IOException) { }
		}
	}
}
