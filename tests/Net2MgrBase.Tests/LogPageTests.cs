/*
 * Tests for the log page. A LogSettingsCtrl subclass gets a company name unique to each page, so
 * its pointer file and log folder belong to that test alone and are removed on Dispose. WithLog
 * writes a log of numbered lines, with every tenth starting with ERROR, and a pointer file naming
 * that log. The tests press the show button and then check the rich text box, the filter and
 * highlight forms, the boxes shown for a missing file, and the automatic checkbox.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using App.MailSettings;
using Dialogs;
using Net2MgrBase.Controller;
using Net2MgrBase.Resources;
using Xunit;

namespace Net2MgrBase.Tests
{
	public class LogPageTests
	{
		/// <summary>The log page of a manager whose service's company has its own test name, so its pointer file is the test's.</summary>
		private class LogPage : LogSettingsCtrl<AppSettings>, IDisposable
		{
			/// <summary>
			/// A fresh GUID per page keeps the pointer files of different tests apart.
			/// </summary>
			public readonly string Company = "n2m-test-" + Guid.NewGuid().ToString("N");
			public readonly Form Form;
			public readonly LogPanel Panel;

			/// <summary>
			/// By the time this body runs, the base constructor has put exactly one LogPanel on the
			/// form. Showing the form and activating the page make the controls act as on a visible
			/// page.
			/// </summary>
			public LogPage(Form form) : base(form, new AppSettings(), new ToolTip())
			{
				Form = form;
				Panel = form.Controls.OfType<LogPanel>().Single();
				form.Show();
				Activate();
			}

			public string PointerFile { get { return a.LogPathResolver.GetLogPathFile(Company); } }
			public RichTextBox Box { get { return Tray.Get<RichTextBox>(Panel, "logTextBox"); } }
			public void ShowLog() { Tray.Get<Button>(Panel, "showLogButton").PerformClick(); }

			/// <summary>
			/// The base class resolves the log file name through this page's company.
			/// </summary>
			protected override string GetLogFileName()
			{
				return GetLogFileName(Company);
			}

			/// <summary>
			/// Deletes the parent of the folder holding the pointer file, recursively, which also
			/// removes the service.log written beside the pointer.
			/// </summary>
			public void Dispose()
			{
				Form.Dispose();
				Directory.Delete(Path.GetDirectoryName(Path.GetDirectoryName(PointerFile)), true);
			}
		}

		private static LogPage WithLog(int lines)
		{
			var page = new LogPage(new Form());
			string log = Path.Combine(Path.GetDirectoryName(page.PointerFile), "service.log");
			Directory.CreateDirectory(Path.GetDirectoryName(page.PointerFile));
			File.WriteAllLines(log, Enumerable.Range(1, lines).Select(n => (n % 10 == 0 ? "ERROR " : "info ") + "line " + n));
			File.WriteAllText(page.PointerFile, "  " + log + "\r\n");
			return page;
		}

		[Fact]
		public void ShowLogFillsTheBoxWithTheLast500Lines()
		{
			using (new TestFolder())
			using (LogPage page = WithLog(620))
			{
				page.ShowLog();
				string[] lines = page.Box.Lines.Where(l => l.Length > 0).ToArray();
				Assert.Equal(500, lines.Length);
				Assert.Equal("info line 121", lines.First());
				Assert.Equal("ERROR line 620", lines.Last());
			}
		}

		[Fact]
		public void AMissingPointerFileOrLogIsReported()
		{
			using (new TestFolder())
			using (var answers = new DialogAnswers(DialogResult.OK, DialogResult.OK))
			{
				using (var page = new LogPage(new Form()))
				{
					// The folder exists but the pointer file does not, so the first box reports
					// logNotFound. The second press points at a log that does not exist and gets
					// the "failed to locate" box.
					Directory.CreateDirectory(Path.GetDirectoryName(page.PointerFile));
					page.ShowLog();
					File.WriteAllText(page.PointerFile, Path.Combine(Path.GetTempPath(), "no-such.log"));
					page.ShowLog();
				}
				Assert.Contains(Generic_lang.logNotFound, answers.Shown[0]);
				Assert.Contains("Unexpectedly failed to locate the log file", answers.Shown[1]);
			}
		}

		[Fact]
		public void FilterKeepsMatchingLinesHighlightMarksMatchesAndAutomaticTakesOverTheButton()
		{
			using (new TestFolder())
			using (LogPage page = WithLog(30))
			{
				page.ShowLog();
				var filter = Tray.Get<FilterForm>(page.Panel, "filterForm");
				Tray.Get<TextBox>(filter, "TextBox_Str").Text = "error";
				filter.Accepted(filter, EventArgs.Empty);
				Assert.Equal(new[] { "ERROR line 10", "ERROR line 20", "ERROR line 30" }, page.Box.Lines.Where(l => l.Length > 0));

				// With case sensitivity on, the lowercase pattern matches no line. Unchecking the
				// filter box brings all 30 lines back.
				Tray.Get<CheckBox>(filter, "CaseSensitiveCheckbox").Checked = true;
				page.ShowLog();
				Assert.DoesNotContain(page.Box.Lines, l => l.Length > 0);
				Tray.Get<CheckBox>(page.Panel, "filterCheckBox").Checked = false;
				Assert.Equal(30, page.Box.Lines.Count(l => l.Length > 0));

				var highlight = Tray.Get<HighlightForm>(page.Panel, "highlightForm");
				Tray.Get<TextBox>(highlight, "TextBox_Str").Text = "ERROR";
				highlight.Accepted(highlight, EventArgs.Empty);
				Assert.Equal(page.Box.Text.IndexOf("ERROR line 20", StringComparison.Ordinal), page.Panel.FindMatch("ERROR", page.Box.Text.IndexOf("line 11", StringComparison.Ordinal)));
				Tray.Get<CheckBox>(highlight, "CaseSensitiveCheckbox").Checked = true;
				// -1 means no match. Once highlighting is case sensitive, lowercase "error" is not
				// found from the start.
				Assert.Equal(-1, page.Panel.FindMatch("error", 0));

				// Automatic mode disables the manual show button, and deactivating the page turns
				// automatic mode off again.
				CheckBox automatic = Tray.Get<CheckBox>(page.Panel, "autoCheckBox");
				automatic.Checked = true;
				Assert.False(Tray.Get<Button>(page.Panel, "showLogButton").Enabled);
				page.DeActivate();
				Assert.False(automatic.Checked);
			}
		}
	}
}
