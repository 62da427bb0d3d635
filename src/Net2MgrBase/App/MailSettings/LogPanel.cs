/*
 * A WinForms control that shows log text in a read-only rich text box, with optional line
 * filtering, yellow highlighting of a search string, and refreshing on demand or every five
 * seconds. RefreshLog is the common path: it first raises the refreshed handlers, then reapplies
 * the filter and highlight and scrolls to the end. The filter and highlight dialogs are created
 * once, and their Accepted events enable and tick or disable and clear the matching check boxes. A
 * one-second timer drives a five-step countdown bar alongside the refresh timer.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Dialogs;
using Localization;
using Net2MgrBase.Resources;

namespace App.MailSettings
{
	public class LogPanel : UserControl
	{
		/// <summary>
		/// Handler list invoked by RefreshLog and changed only through AddRefreshed and
		/// RemoveRefreshed.
		/// </summary>
		private EventHandler refreshed;

		private HighlightForm highlightForm;

		private FilterForm filterForm;

		private IContainer components;

		private Panel mainPanel;

		private GroupBox lastLogGroupBox;

		private Label titleLabel;

		private Button showLogButton;

		private RichTextBox logTextBox;

		private Button filterButton;

		private Button highlightButton;

		private System.Windows.Forms.Timer autoRefreshTimer;

		private CheckBox autoCheckBox;

		private CheckBox highlightCheckBox;

		private CheckBox filterCheckBox;

		private System.Windows.Forms.Timer countdownTimer;

		private CountdownBar countdownBar;

		public void AddRefreshed(EventHandler handler)
		{
			// Lock-free update: combine with a snapshot and retry if CompareExchange finds another
			// thread replaced the field in between.
			EventHandler eventHandler = refreshed;
			EventHandler eventHandler2;
			do
			{
				eventHandler2 = eventHandler;
				EventHandler value = (EventHandler)Delegate.Combine(eventHandler2, handler);
				eventHandler = Interlocked.CompareExchange(ref refreshed, value, eventHandler2);
			}
			while (eventHandler != eventHandler2);
		}

		public void RemoveRefreshed(EventHandler handler)
		{
			EventHandler eventHandler = refreshed;
			EventHandler eventHandler2;
			do
			{
				eventHandler2 = eventHandler;
				// Same retry loop as AddRefreshed; removing a handler that is not in the list
				// leaves it unchanged.
				EventHandler value = (EventHandler)Delegate.Remove(eventHandler2, handler);
				eventHandler = Interlocked.CompareExchange(ref refreshed, value, eventHandler2);
			}
			while (eventHandler != eventHandler2);
		}

		public void LogText(string text)
		{
			// Setting Text discards earlier selection colours, so highlights only come back when
			// HighlightMatches runs again.
			logTextBox.Text = text;
			logTextBox.AppendText(StringResources.Text74());
		}

		public LogPanel(ToolTip toolTip)
		{
			InitializeComponent();
			ApplyLocalization(toolTip);
			// Both dialogs live as long as the control, so their settings carry over between
			// openings; Dispose releases them.
			highlightForm=new HighlightForm();
			highlightForm.Accepted+=HighlightForm_Accepted;
			filterForm=new FilterForm();
			filterForm.Accepted+=FilterForm_Accepted;
		}

		private void ApplyLocalization(ToolTip toolTip)
		{
			toolTip.SetToolTip(showLogButton,Generic_lang.showLogButton);
			toolTip.SetToolTip(filterButton,Generic_lang.ttFilter);
			toolTip.SetToolTip(highlightButton,Generic_lang.ttHighlight);
			toolTip.SetToolTip(autoCheckBox,Generic_lang.ttAutoLog);
			showLogButton.Text=Generic_lang.showlastLog;
			lastLogGroupBox.Text=Generic_lang.lastLog;
			titleLabel.Text=Generic_lang.logSettings;
			filterButton.Text=Generic_lang.filter;
			highlightButton.Text=Generic_lang.highlight;
			autoCheckBox.Text=Generic_lang.automatically;
		}

		private void HighlightMatches()
		{
			if(!highlightCheckBox.Checked||string.IsNullOrWhiteSpace(highlightForm.GetHighlightText()))
			{
				return;
			}

			// Clears old yellow backgrounds across the whole text before marking the new matches.
			logTextBox.SelectionStart=0;
			logTextBox.SelectionLength=logTextBox.Text.Length;
			logTextBox.SelectionBackColor=DefaultBackColor;
			int position=0;
			// SelectionLength is fixed at the match length, so the loop only moves SelectionStart.
			// For "ab" in "ababab", matches at 0, 2 and 4 are marked, then Find returns -1 and the
			// loop ends.
			logTextBox.SelectionLength=highlightForm.GetHighlightText().Length;
			do
			{
				position=FindMatch(highlightForm.GetHighlightText(),position);
				if(position!=-1)
				{
					logTextBox.SelectionStart=position;
					logTextBox.SelectionBackColor=Color.Yellow;
					position+=logTextBox.SelectionLength;
				}
			}
			while(position>=0);
		}

		public int FindMatch(string text,int start)
		{
			int result=-1;
			// Empty text or a negative start gives -1 without searching; otherwise Find's index,
			// or its -1 on no match, is returned.
			if(text.Length>0&&start>=0)
			{
				RichTextBoxFinds options=(highlightForm.GetCaseSensitive()?RichTextBoxFinds.MatchCase:RichTextBoxFinds.None);
				int found=logTextBox.Find(text,start,options);
				if(found>=0)
				{
					result=found;
				}
			}

			return result;
		}

		private void FilterForm_Accepted(object sender,EventArgs e)
		{
			if(string.IsNullOrWhiteSpace(filterForm.GetFilterText()))
			{
				// When Checked actually changes, filterCheckBox_CheckedChanged fires and refreshes
				// the log.
				filterCheckBox.Enabled=false;
				filterCheckBox.Checked=false;
			}
			else
			{
				filterCheckBox.Enabled=true;
				filterCheckBox.Checked=true;
				ApplyFilter();
				HighlightMatches();
			}
		}

		private void ApplyFilter()
		{
			if(!filterCheckBox.Checked||string.IsNullOrWhiteSpace(filterForm.GetFilterText()))
			{
				return;
			}

			List<string> list=new List<string>();
			bool caseSensitive=filterForm.GetCaseSensitive();
			// Case-insensitive matching lowercases both filter and line, but kept lines retain
			// their original casing.
			string filter=((!caseSensitive)?filterForm.GetFilterText().ToLower():filterForm.GetFilterText());
			foreach(string line in logTextBox.Lines)
			{
				string compared=((!caseSensitive)?line.ToLower():line);
				if(compared.Contains(filter))
				{
					list.Add(line);
				}
			}

			// The unmatched lines are removed from the box itself, not just hidden.
			logTextBox.Text=string.Join(StringResources.Text75(),list);
		}

		private void HighlightForm_Accepted(object sender,EventArgs e)
		{
			if(string.IsNullOrWhiteSpace(highlightForm.GetHighlightText()))
			{
				highlightCheckBox.Enabled=false;
				highlightCheckBox.Checked=false;
			}
			else
			{
				highlightCheckBox.Enabled=true;
				highlightCheckBox.Checked=true;
				HighlightMatches();
			}
		}

		private void highlightButton_Click(object sender,EventArgs e)
		{
			highlightForm.ShowDialog();
		}

		private void filterButton_Click(object sender,EventArgs e)
		{
			filterForm.ShowDialog();
		}

		private void autoRefreshTimer_Tick(object sender,EventArgs e)
		{
			RefreshLog(sender,e);
		}

		private void highlightCheckBox_CheckedChanged(object sender,EventArgs e)
		{
			RefreshLog(sender,e);
		}

		private void autoCheckBox_CheckedChanged(object sender,EventArgs e)
		{
			if(autoCheckBox.Checked)
			{
				RefreshLog(sender,e);
			}

			// Flips the timer rather than copying Checked, so each change of the check box
			// switches auto refresh on or off; the show button is disabled while it runs.
			autoRefreshTimer.Enabled=!autoRefreshTimer.Enabled;
			showLogButton.Enabled=!autoRefreshTimer.Enabled;
			countdownTimer.Enabled=autoRefreshTimer.Enabled;
			countdownBar.Value=countdownBar.Minimum;
		}

		private void filterCheckBox_CheckedChanged(object sender,EventArgs e)
		{
			RefreshLog(sender,e);
		}

		private void countdownTimer_Tick(object sender,EventArgs e)
		{
			// Maximum is 5 and the interval is 1000 ms, so the bar fills over five ticks and wraps
			// to 0, matching the 5000 ms refresh.
			countdownBar.Increment(1);
			if(countdownBar.Value==countdownBar.Maximum)
			{
				countdownBar.Value=countdownBar.Minimum;
			}
		}

		private void RefreshLog(object sender,EventArgs e)
		{
			// Handlers run before filtering so any text they supply is filtered and highlighted.
			if(refreshed!=null)
			{
				refreshed(sender,e);
			}

			ApplyFilter();
			HighlightMatches();
			// Puts the caret at the end and scrolls so the newest lines are in view.
			logTextBox.SelectionStart=logTextBox.Text.Length;
			logTextBox.ScrollToCaret();
		}

		private void LogPanel_VisibleChanged(object sender,EventArgs e)
		{
			// Any show or hide unchecks auto refresh, which stops the timers if they were running.
			autoCheckBox.Checked=false;
		}

		protected override void Dispose(bool disposing)
		{
			// The dialogs are disposed together with components, which InitializeComponent
			// creates.
			if(disposing&&components!=null)
			{
				components.Dispose();
				highlightForm.Dispose();
				filterForm.Dispose();
			}

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components=new Container();
			mainPanel=new Panel();
			countdownBar=new CountdownBar();
			autoCheckBox=new CheckBox();
			highlightCheckBox=new CheckBox();
			filterCheckBox=new CheckBox();
			highlightButton=new Button();
			filterButton=new Button();
			showLogButton=new Button();
			lastLogGroupBox=new GroupBox();
			logTextBox=new RichTextBox();
			titleLabel=new Label();
			autoRefreshTimer=new System.Windows.Forms.Timer(components);
			countdownTimer=new System.Windows.Forms.Timer(components);
			mainPanel.SuspendLayout();
			lastLogGroupBox.SuspendLayout();
			SuspendLayout();
			mainPanel.Anchor=(AnchorStyles.Top|AnchorStyles.Bottom|AnchorStyles.Left|AnchorStyles.Right);
			mainPanel.Controls.Add(countdownBar);
			mainPanel.Controls.Add(autoCheckBox);
			mainPanel.Controls.Add(highlightCheckBox);
			mainPanel.Controls.Add(filterCheckBox);
			mainPanel.Controls.Add(highlightButton);
			mainPanel.Controls.Add(filterButton);
			mainPanel.Controls.Add(showLogButton);
			mainPanel.Controls.Add(lastLogGroupBox);
			mainPanel.Controls.Add(titleLabel);
			mainPanel.Location=new Point(0,0);
			mainPanel.Name=StringResources.Text46();
			mainPanel.Size=new Size(574,388);
			mainPanel.TabIndex=0;
			countdownBar.Anchor=AnchorStyles.Bottom;
			countdownBar.BarColor=Color.FromArgb(0,192,192);
			countdownBar.BorderColor=Color.Black;
			countdownBar.Style=CountdownBar.BarStyle.Segmented;
			countdownBar.Location=new Point(446,366);
			countdownBar.Maximum=5;
			countdownBar.Minimum=0;
			countdownBar.Name=StringResources.Text76();
			countdownBar.Size=new Size(108,10);
			countdownBar.Step=1;
			countdownBar.TabIndex=2;
			countdownBar.Value=0;
			autoCheckBox.Anchor=AnchorStyles.Bottom;
			autoCheckBox.AutoSize=true;
			autoCheckBox.Location=new Point(446,345);
			autoCheckBox.Name=StringResources.Text77();
			autoCheckBox.Size=new Size(107,23);
			autoCheckBox.TabIndex=70;
			autoCheckBox.Text=StringResources.Text78();
			autoCheckBox.TextAlign=ContentAlignment.MiddleRight;
			autoCheckBox.UseVisualStyleBackColor=true;
			autoCheckBox.CheckedChanged+=autoCheckBox_CheckedChanged;
			highlightCheckBox.Anchor=AnchorStyles.Bottom;
			highlightCheckBox.AutoSize=true;
			highlightCheckBox.Enabled=false;
			highlightCheckBox.Location=new Point(221,354);
			highlightCheckBox.Name=StringResources.Text79();
			highlightCheckBox.Size=new Size(15,14);
			highlightCheckBox.TabIndex=69;
			highlightCheckBox.UseVisualStyleBackColor=true;
			highlightCheckBox.CheckedChanged+=highlightCheckBox_CheckedChanged;
			filterCheckBox.Anchor=AnchorStyles.Bottom;
			filterCheckBox.AutoSize=true;
			filterCheckBox.Enabled=false;
			filterCheckBox.Location=new Point(94,354);
			filterCheckBox.Name=StringResources.Text80();
			filterCheckBox.Size=new Size(15,14);
			filterCheckBox.TabIndex=68;
			filterCheckBox.UseVisualStyleBackColor=true;
			filterCheckBox.CheckedChanged+=filterCheckBox_CheckedChanged;
			highlightButton.Anchor=AnchorStyles.Bottom;
			highlightButton.Location=new Point(125,345);
			highlightButton.Name=StringResources.Text81();
			highlightButton.Size=new Size(121,31);
			highlightButton.TabIndex=67;
			highlightButton.Text=StringResources.Text82();
			highlightButton.TextAlign=ContentAlignment.MiddleLeft;
			highlightButton.UseVisualStyleBackColor=true;
			highlightButton.Click+=highlightButton_Click;
			filterButton.Anchor=AnchorStyles.Bottom;
			filterButton.Location=new Point(18,345);
			filterButton.Name=StringResources.Text83();
			filterButton.Size=new Size(101,31);
			filterButton.TabIndex=66;
			filterButton.Text=StringResources.Text84();
			filterButton.TextAlign=ContentAlignment.MiddleLeft;
			filterButton.UseVisualStyleBackColor=true;
			filterButton.Click+=filterButton_Click;
			showLogButton.Anchor=AnchorStyles.Bottom;
			showLogButton.Font=new Font(StringResources.Text25(),12f,FontStyle.Bold,GraphicsUnit.Point,0);
			showLogButton.Location=new Point(324,345);
			showLogButton.Name=StringResources.Text85();
			showLogButton.Size=new Size(116,31);
			showLogButton.TabIndex=65;
			showLogButton.Text=StringResources.Text86();
			showLogButton.UseVisualStyleBackColor=true;
			showLogButton.Click+=RefreshLog;
			lastLogGroupBox.Anchor=(AnchorStyles.Top|AnchorStyles.Bottom|AnchorStyles.Left|AnchorStyles.Right);
			lastLogGroupBox.Controls.Add(logTextBox);
			lastLogGroupBox.Location=new Point(19,50);
			lastLogGroupBox.Name=StringResources.Text87();
			lastLogGroupBox.Size=new Size(537,286);
			lastLogGroupBox.TabIndex=64;
			lastLogGroupBox.TabStop=false;
			lastLogGroupBox.Text=StringResources.Text88();
			logTextBox.Anchor=(AnchorStyles.Top|AnchorStyles.Bottom|AnchorStyles.Left|AnchorStyles.Right);
			logTextBox.DetectUrls=false;
			logTextBox.Location=new Point(6,26);
			logTextBox.Name=StringResources.Text89();
			logTextBox.ReadOnly=true;
			logTextBox.Size=new Size(525,254);
			logTextBox.TabIndex=0;
			logTextBox.Text=StringResources.Text24();
			titleLabel.AutoSize=true;
			titleLabel.Font=new Font(StringResources.Text25(),26.25f,FontStyle.Regular,GraphicsUnit.Point,0);
			titleLabel.Location=new Point(12,4);
			titleLabel.Name=StringResources.Text90();
			titleLabel.Size=new Size(184,42);
			titleLabel.TabIndex=62;
			titleLabel.Text=StringResources.Text91();
			autoRefreshTimer.Interval=5000;
			autoRefreshTimer.Tick+=autoRefreshTimer_Tick;
			countdownTimer.Interval=1000;
			countdownTimer.Tick+=countdownTimer_Tick;
			base.AutoScaleDimensions=new SizeF(8f,19f);
			base.AutoScaleMode=AutoScaleMode.Font;
			Controls.Add(mainPanel);
			Font=new Font(StringResources.Text25(),12f,FontStyle.Regular,GraphicsUnit.Point,0);
			Margin=new Padding(4);
			Name=StringResources.Text92();
			Size=new Size(574,388);
			VisibleChanged+=LogPanel_VisibleChanged;
			mainPanel.ResumeLayout(false);
			mainPanel.PerformLayout();
			lastLogGroupBox.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
