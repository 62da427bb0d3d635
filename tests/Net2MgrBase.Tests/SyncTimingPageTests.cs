/*
 * Tests the sync timing page, SyncTimingCtrl, on a bare Form: its list of fixed times, its
 * validity events, change detection and writing back into SyncTimingSettings. Adding a time opens
 * a modal time editor, which EditorAnswers drives from a WinForms timer by typing each queued
 * "HH:mm" entry and clicking add. It records and closes any other modal box shown over the editor,
 * and cancels the editor once its queue is empty. Controls are found by name with TestFolder.Find,
 * and Remove relies on each time label in timesPanel being followed directly by its remove button.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using A;
using Dialogs;
using Net2Base.DAO;
using Net2MgrBase.Controller;
using Net2MgrBase.Resources;
using Xunit;

namespace Net2MgrBase.Tests
{
	public class SyncTimingPageTests
	{
		/// <summary>
		/// Answers the time editor with the given "HH:mm" entries in turn (closing it when none is left) and
		/// closes, keeping its text, every other box shown over it.
		/// </summary>
		private class EditorAnswers : IDisposable
		{
			/// <summary>
			/// Entries still to type, in order; each is split on ':' into hour and minute.
			/// </summary>
			private readonly Queue<string> m_entries;
			/// <summary>
			/// A Windows Forms timer ticks on the UI thread through the message loop, which keeps
			/// running while ShowDialog holds the editor open.
			/// </summary>
			private readonly Timer m_timer = new Timer { Interval = 30 };
			/// <summary>
			/// True from the moment an add click is posted until that click returns, so ticks in
			/// between do not type the next entry over it.
			/// </summary>
			private bool m_clicking;
			public readonly List<string> Shown = new List<string>();

			public EditorAnswers(params string[] entries)
			{
				m_entries = new Queue<string>(entries);
				m_timer.Tick += (s, e) => Answer();
				m_timer.Start();
			}

			private void Answer()
			{
				// The last modal, visible form in OpenForms is taken as the one on top.
				Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
				if (top == null || (top is TimeEditorDialog && m_clicking))
				{
					return;
				}
				if (!(top is TimeEditorDialog))
				{
					// Boxes other than the editor, such as its refusals, are recorded by the text
					// of their labels and closed with OK so the editor carries on.
					Shown.Add(string.Join(" ", top.Controls.OfType<Label>().Select(l => l.Text)));
					top.DialogResult = DialogResult.OK;
				}
				else if (m_entries.Count == 0)
				{
					// Cancelling the editor once the queue is empty ends the add.
					top.DialogResult = DialogResult.Cancel;
				}
				else
				{
					// "7:x" splits into "7" and "x", so the editor receives a minute that is not a
					// number.
					string[] entry = m_entries.Dequeue().Split(':');
					TestFolder.Find<TextBox>(top, "hourTextBox").Text = entry[0];
					TestFolder.Find<TextBox>(top, "minuteTextBox").Text = entry[1];
					m_clicking = true;
					// The click is posted with BeginInvoke to run after this tick returns;
					// PerformClick stays blocked while any box it opens is up, which this tick
					// handler closes on later ticks, and only then is m_clicking cleared.
					top.BeginInvoke((Action)(() => { TestFolder.Find<Button>(top, "addButton").PerformClick(); m_clicking = false; }));
				}
			}

			public void Dispose()
			{
				m_timer.Dispose();
			}
		}

		/// <summary>
		/// The page is initialised, given two timezones and activated, in that order, and the form
		/// is shown so PerformClick on its buttons takes effect.
		/// </summary>
		private static SyncTimingCtrl Page(Form form, SyncTimingSettings settings)
		{
			var page = new SyncTimingCtrl(form, settings, new ToolTip());
			page.Init();
			// Values 1 and 2 are the ids the tests compare against SyncTimezoneId; index 0 selects
			// the one with Value 1.
			page.Timezones = new List<ComboOption> { new ComboOption { Value = 1, Text = "UTC" }, new ComboOption { Value = 2, Text = "W. Europe" } };
			page.Activate();
			form.Show();
			return page;
		}

		private static void Add(Form form, params string[] entries)
		{
			using (var answers = new EditorAnswers(entries))
			{
				TestFolder.Find<Button>(form, "addTimeButton").PerformClick();
				// Shown being empty means no entry was refused.
				Assert.Empty(answers.Shown);
			}
		}

		private static string[] Times(Form form)
		{
			// Only labels are read, in panel order, so the remove buttons do not appear in the
			// result.
			return TestFolder.Find<Panel>(form, "timesPanel").Controls.OfType<Label>().Select(l => l.Text).ToArray();
		}

		private static void Remove(Form form, string time)
		{
			Control[] row = TestFolder.Find<Panel>(form, "timesPanel").Controls.Cast<Control>().ToArray();
			((Button)row[Array.FindIndex(row, c => c.Text == time) + 1]).PerformClick();
		}

		[Fact]
		public void ValidityFollowsTheTimesAddedAndRemoved()
		{
			using (var form = new Form())
			{
				// Fixed times are chosen but the list is empty, so the page starts out invalid.
				SyncTimingCtrl page = Page(form, new SyncTimingSettings { UseFixedInterval = true });
				var validity = new List<bool>();
				page.OnValidityChanged += (s, valid) => validity.Add(valid);
				Assert.False(page.IsValid());

				Add(form, "7:30");
				Assert.Equal(new[] { "07:30" }, Times(form));
				// The second add raises no event, because validity changed only once: the event
				// fires on changes, not on every add.
				Assert.Equal(new[] { true }, validity);
				Add(form, "18:05");
				Assert.Equal(new[] { "07:30", "18:05" }, Times(form));
				Assert.Equal(new[] { true }, validity);

				Remove(form, "07:30");
				Assert.Equal(new[] { "18:05" }, Times(form));
				// One time is left, so removing the first changes nothing and raises no event.
				Assert.True(page.IsValid());
				Remove(form, "18:05");
				Assert.Empty(Times(form));
				Assert.Equal(new[] { true, false }, validity);

				// Interval mode needs no fixed times, so the empty list becomes valid again.
				TestFolder.Find<RadioButton>(form, "intervalRadio").Checked = true;
				Assert.Equal(new[] { true, false, true }, validity);
			}
		}

		[Fact]
		public void IsChangedIgnoresTheOrderAndSaveWritesTheChoiceBack()
		{
			using (var form = new Form())
			{
				var settings = new SyncTimingSettings { UseFixedInterval = true, SyncInterval = 120, SyncTimezoneId = 2, SyncFixedTimes = new List<Time> { new Time { Hour = 7, Min = 30 }, new Time { Hour = 18, Min = 5 } } };
				SyncTimingCtrl page = Page(form, settings);
				// Removing and re-adding 07:30 moves it to the end of the list, but the set of
				// times matches the settings, so IsChanged stays false.
				Remove(form, "07:30");
				Add(form, "07:30");
				Assert.Equal(new[] { "18:05", "07:30" }, Times(form));
				Assert.False(page.IsChanged());
				Add(form, "12:00");
				Assert.True(page.IsChanged());

				TestFolder.Find<RadioButton>(form, "intervalRadio").Checked = true;
				TestFolder.Find<NumericUpDown>(form, "syncIntervalInput").Value = 300;
				TestFolder.Find<ComboBox>(form, "timezoneCombo").SelectedIndex = 0;
				// The fixed times are written back even though interval mode is now chosen, and
				// they are compared after sorting because their stored order is not checked.
				page.WriteSettings();
				Assert.False(settings.UseFixedInterval);
				Assert.Equal(300, settings.SyncInterval);
				Assert.Equal(1, settings.SyncTimezoneId);
				Assert.Equal(new[] { (7, 30), (12, 0), (18, 5) }, settings.SyncFixedTimes.OrderBy(t => t).Select(t => (t.Hour, t.Min)));
				Assert.False(page.IsChanged());
			}
		}

		[Fact]
		public void EditorRefusesABadTimeAndAListedOne()
		{
			using (var form = new Form())
			using (var answers = new EditorAnswers("24:00", "07:30", "7:x"))
			{
				Page(form, new SyncTimingSettings { UseFixedInterval = true, SyncFixedTimes = new List<Time> { new Time { Hour = 7, Min = 30 } } });
				TestFolder.Find<Button>(form, "addTimeButton").PerformClick();
				Assert.Equal(new[] { Generic_lang.enterTime, Generic_lang.enterTime, Generic_lang.enterTime }, answers.Shown);
				Assert.Equal(new[] { "07:30" }, Times(form));
			}
		}
	}
}
