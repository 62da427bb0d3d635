/*
 * A WinForms user control edits a sync schedule, either a fixed interval in seconds or a list of
 * fixed times of day, plus a timezone. Callers push state in through the setters (loading
 * timezones before selecting one, since selection searches the combo's items) and read it back
 * through the getters. Time rows are built at runtime in timesPanel as a label and a remove
 * button, stacked 36 pixels apart, with nextRowTop marking the next free position and timeRows
 * keeping them in display order. Adding or removing a time and switching mode invoke the handlers
 * registered through AddChangedHandler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Localization;

namespace App.MailSettings
{
    public class SyncSettingsControl : UserControl
    {
        /// <summary>
        /// Multicast delegate invoked after a row is removed, after the add-time dialog closes, and
        /// on each mode switch; it is null while nobody is subscribed, hence the null checks before
        /// each call.
        /// </summary>
        private EventHandler changedHandler;

        /// <summary>
        /// Lock-free subscribe: combine with the current value, then CompareExchange; if another
        /// thread replaced the field in between, the returned value differs and the loop retries on
        /// it, so no concurrent subscription is lost.
        /// </summary>
        public void AddChangedHandler(EventHandler value)
        {
            EventHandler eventHandler = this.changedHandler;
            EventHandler eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
                eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.changedHandler, value2, eventHandler2);
            }
            while (eventHandler != eventHandler2);
        }

        /// <summary>
        /// Same compare-and-swap loop as AddChangedHandler; Delegate.Remove leaves the list
        /// unchanged when the handler was never added.
        /// </summary>
        public void RemoveChangedHandler(EventHandler value)
        {
            EventHandler eventHandler = this.changedHandler;
            EventHandler eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
                eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.changedHandler, value2, eventHandler2);
            }
            while (eventHandler != eventHandler2);
        }

        /// <summary>
        /// The NumericUpDown holds a decimal limited to 10..650000 by InitializeComponent, so the
        /// cast to int always fits.
        /// </summary>
        public int GetSyncInterval()
        {
            return (int)this.syncIntervalInput.Value;
        }

        public void SetSyncInterval(int value)
        {
            // NumericUpDown throws ArgumentOutOfRangeException for values outside 10..650000.
            this.syncIntervalInput.Value = value;
        }

        /// <summary>
        /// Replaces the combo's items; call before SetTimezoneId, which can only select an item
        /// already loaded.
        /// </summary>
        public void SetTimezones(List<A.ComboOption> value)
        {
            this.LoadTimezones(value);
        }

        /// <summary>
        /// Returns a new list in display order, holding the same Time objects the rows store.
        /// </summary>
        public List<Net2Base.DAO.Time> GetTimes()
        {
            return this.CollectTimes();
        }

        public void SetTimes(List<Net2Base.DAO.Time> value)
        {
            this.LoadTimes(value);
        }

        public bool UsesInterval()
        {
            return this.intervalRadio.Checked;
        }

        public void SetUsesInterval(bool value)
        {
            this.ApplyUsesInterval(value);
        }

        /// <summary>
        /// Returns 1 when no timezone is selected.
        /// </summary>
        public int GetTimezoneId()
        {
            return this.ReadSelectedTimezone();
        }

        /// <summary>
        /// An id matching no loaded item leaves the current selection unchanged.
        /// </summary>
        public void SetTimezoneId(int value)
        {
            this.SelectTimezone(value);
        }

        /// <summary>
        /// Kept parallel to the runtime controls in timesPanel, top to bottom; RemoveButton_Click
        /// relies on this order when shifting rows up.
        /// </summary>
        private List<SyncSettingsControl.TimeRow> timeRows = new List<SyncSettingsControl.TimeRow>();

        public SyncSettingsControl(ToolTip t)
        {
            this.InitializeComponent();
            this.ApplyTexts(t);
            // First row's top edge, matching the designer's first sample row at y=3.
            this.nextRowTop = 3;
        }

        /// <summary>
        /// Overwrites the designer captions with resource strings and attaches the tooltips to the
        /// shared ToolTip.
        /// </summary>
        private void ApplyTexts(ToolTip t)
        {
            t.SetToolTip(this.syncIntervalInput, Net2MgrBase.Resources.Generic_lang.setSyncInterval);
            t.SetToolTip(this.intervalRadio, Net2MgrBase.Resources.Generic_lang.setFixedInterval);
            t.SetToolTip(this.fixedTimesRadio, Net2MgrBase.Resources.Generic_lang.setFixedTimes);
            this.syncIntervalLabel.Text = Net2MgrBase.Resources.Generic_lang.syncIntervalInSec;
            this.syncTimesGroup.Text = Net2MgrBase.Resources.Generic_lang.syncFixedTimes;
            this.addTimeButton.Text = Net2MgrBase.Resources.Generic_lang.addTime;
            this.intervalRadio.Text = Net2MgrBase.Resources.Generic_lang.useFixedInterval;
            this.fixedTimesRadio.Text = Net2MgrBase.Resources.Generic_lang.useFixedTimes;
            this.syncIntervalGroup.Text = Net2MgrBase.Resources.Generic_lang.syncFixedIntervalHdr;
            this.headerLabel.Text = Net2MgrBase.Resources.Generic_lang.SyncTimesHdr;
            this.timezoneGroup.Text = Net2MgrBase.Resources.Generic_lang.syncTimezone;
            this.timezoneLabel.Text = Net2MgrBase.Resources.Generic_lang.selectTimezone;
        }

        /// <summary>
        /// Clears the designer's sample rows as well, and resets height and nextRowTop so row
        /// positions restart from the top. An empty list leaves an empty panel at its designer
        /// height of 218.
        /// </summary>
        private void LoadTimes(List<Net2Base.DAO.Time> times)
        {
            this.timeRows.Clear();
            this.timesPanel.Controls.Clear();
            this.timesPanel.Height = 218;
            this.nextRowTop = 3;
            foreach (Net2Base.DAO.Time time in times)
            {
                this.AddTimeRow(time);
            }
        }

        private void LoadTimezones(List<A.ComboOption> options)
        {
            this.timezoneCombo.Items.Clear();
            foreach (A.ComboOption option in options)
            {
                this.timezoneCombo.Items.Add(option);
            }
        }

        /// <summary>
        /// Setting intervalRadio.Checked raises IntervalRadio_CheckedChanged only when the state
        /// actually changes; that handler also toggles the timezone group and invokes
        /// changedHandler.
        /// </summary>
        private void ApplyUsesInterval(bool usesInterval)
        {
            this.intervalRadio.Checked = usesInterval;
            this.syncIntervalGroup.Enabled = usesInterval;
            this.fixedTimesRadio.Checked = !usesInterval;
            this.syncTimesGroup.Visible = !usesInterval;
        }

        private List<Net2Base.DAO.Time> CollectTimes()
        {
            List<Net2Base.DAO.Time> list = new List<Net2Base.DAO.Time>();
            foreach (SyncSettingsControl.TimeRow row in this.timeRows)
            {
                list.Add(row.ScheduledTime);
            }
            return list;
        }

        /// <summary>
        /// Each row takes 36 pixels: a 30-pixel button plus a 6-pixel gap, with the label offset 6
        /// down to line up with the button text. Rows start at 3, 39, 75, …; after the sixth row
        /// nextRowTop is 219, exceeding 218, so the panel grows and the AutoScroll parent shows a
        /// scrollbar.
        /// </summary>
        private void AddTimeRow(Net2Base.DAO.Time time)
        {
            Label label = new Label();
            label.Text = string.Format(StringResources.Text317(), time.Hour, time.Min);
            label.AutoSize = true;
            label.Font = new Font(StringResources.Text25(), 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            label.Location = new Point(21, this.nextRowTop + 6);
            label.Size = new Size(45, 19);
            Button button = new Button();
            button.Location = new Point(88, this.nextRowTop);
            button.Size = new Size(101, 30);
            button.TabIndex = 2;
            button.Text = Net2MgrBase.Resources.Generic_lang.@remove;
            button.UseVisualStyleBackColor = true;
            // Every remove button shares this handler; the clicked row is found by comparing the
            // sender.
            button.Click += new EventHandler(this.RemoveButton_Click);
            this.nextRowTop += 36;
            if (this.timesPanel.Height < this.nextRowTop)
            {
                this.timesPanel.Height = this.nextRowTop;
            }
            this.timesPanel.Controls.Add(label);
            this.timesPanel.Controls.Add(button);
            this.timeRows.Add(new SyncSettingsControl.TimeRow(label, button, time));
        }

        /// <summary>
        /// A single pass locates the clicked row and moves every later row up 36 pixels; the check
        /// for a later row comes before the match so the removed row itself is not moved. For
        /// example, with rows at 3, 39 and 75, removing the one at 39 moves 75 to 39 and nextRowTop
        /// drops from 111 to 75.
        /// </summary>
        private void RemoveButton_Click(object sender, EventArgs e)
        {
            SyncSettingsControl.TimeRow removed = null;
            foreach (SyncSettingsControl.TimeRow row in this.timeRows)
            {
                if (removed != null)
                {
                    row.RemoveButton.Top -= 36;
                    row.TimeLabel.Top -= 36;
                }
                if (row.RemoveButton == sender)
                {
                    removed = row;
                }
            }
            if (removed != null)
            {
                this.timesPanel.Controls.Remove(removed.RemoveButton);
                this.timesPanel.Controls.Remove(removed.TimeLabel);
                this.timeRows.Remove(removed);
                // Shrinks by one row height whatever the current height is.
                this.timesPanel.Height -= 36;
                this.nextRowTop -= 36;
                // Only a successful removal notifies subscribers.
                if (this.changedHandler != null)
                {
                    this.changedHandler(this, e);
                }
            }
        }

        /// <summary>
        /// Each TimeSelected from the dialog appends one row with the time it returns.
        /// </summary>
        private void TimeEditor_TimeSelected(object sender, EventArgs e)
        {
            this.AddTimeRow((sender as Dialogs.TimeEditorDialog).GetTime());
        }

        /// <summary>
        /// With no selection, reading Value throws, and the catch supplies the default.
        /// </summary>
        private int ReadSelectedTimezone()
        {
            int result;
            try
            {
                result = ((A.ComboOption)this.timezoneCombo.SelectedItem).Value;
            }
            catch (Exception)
            {
                result = 1; // Default
            }
            return result;
        }

        /// <summary>
        /// The first item whose Value matches wins.
        /// </summary>
        private void SelectTimezone(int timezoneId)
        {
            foreach (A.ComboOption option in this.timezoneCombo.Items)
            {
                if (option.Value == timezoneId)
                {
                    this.timezoneCombo.SelectedItem = option;
                    break;
                }
            }
        }

        /// <summary>
        /// Only intervalRadio is wired; because both radios share mainPanel, checking
        /// fixedTimesRadio unchecks intervalRadio and lands here. The timezone group and the times
        /// group occupy the same location and size, so the two modes swap which one is visible.
        /// </summary>
        private void IntervalRadio_CheckedChanged(object sender, EventArgs e)
        {
            if (this.intervalRadio.Checked)
            {
                this.syncIntervalGroup.Enabled = true;
                this.syncTimesGroup.Visible = false;
                this.syncIntervalInput.Enabled = true;
                this.syncIntervalLabel.Enabled = true;
                this.timezoneGroup.Visible = true;
            }
            else
            {
                this.syncIntervalGroup.Enabled = false;
                this.timezoneGroup.Visible = false;
                this.syncTimesGroup.Enabled = true;
                this.syncIntervalInput.Enabled = false;
                this.syncIntervalLabel.Enabled = false;
                this.syncTimesGroup.Visible = true;
            }
            if (this.changedHandler != null)
            {
                this.changedHandler(this, e);
            }
        }

        /// <summary>
        /// The dialog receives the current times. Subscribers are notified after it closes whether
        /// or not a time was added.
        /// </summary>
        private void AddButton_Click(object sender, EventArgs e)
        {
            Dialogs.TimeEditorDialog dialog = new Dialogs.TimeEditorDialog(this.GetTimes());
            dialog.TimeSelected += this.TimeEditor_TimeSelected;
            dialog.ShowDialog();
            dialog.Dispose();
            if (this.changedHandler != null)
            {
                this.changedHandler(this, e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The two sample rows in timesPanel are not in timeRows and are removed
        /// by LoadTimes. The interval input is limited to 10..650000 and defaults to 10.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainPanel = new System.Windows.Forms.Panel();
            this.timezoneGroup = new System.Windows.Forms.GroupBox();
            this.timezoneLabel = new System.Windows.Forms.Label();
            this.timezoneCombo = new System.Windows.Forms.ComboBox();
            this.fixedTimesRadio = new System.Windows.Forms.RadioButton();
            this.intervalRadio = new System.Windows.Forms.RadioButton();
            this.syncTimesGroup = new System.Windows.Forms.GroupBox();
            this.addTimeButton = new System.Windows.Forms.Button();
            this.timesScrollPanel = new System.Windows.Forms.Panel();
            this.timesPanel = new System.Windows.Forms.Panel();
            this.sampleRemoveButton2 = new System.Windows.Forms.Button();
            this.sampleRemoveButton1 = new System.Windows.Forms.Button();
            this.sampleTimeLabel2 = new System.Windows.Forms.Label();
            this.sampleTimeLabel1 = new System.Windows.Forms.Label();
            this.syncIntervalGroup = new System.Windows.Forms.GroupBox();
            this.syncIntervalInput = new System.Windows.Forms.NumericUpDown();
            this.syncIntervalLabel = new System.Windows.Forms.Label();
            this.headerLabel = new System.Windows.Forms.Label();
            this.mainPanel.SuspendLayout();
            this.timezoneGroup.SuspendLayout();
            this.syncTimesGroup.SuspendLayout();
            this.timesScrollPanel.SuspendLayout();
            this.timesPanel.SuspendLayout();
            this.syncIntervalGroup.SuspendLayout();
            this.syncIntervalInput.BeginInit();
            this.SuspendLayout();
            this.mainPanel.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.mainPanel.Controls.Add(this.fixedTimesRadio);
            this.mainPanel.Controls.Add(this.intervalRadio);
            this.mainPanel.Controls.Add(this.syncIntervalGroup);
            this.mainPanel.Controls.Add(this.headerLabel);
            this.mainPanel.Controls.Add(this.timezoneGroup);
            this.mainPanel.Controls.Add(this.syncTimesGroup);
            this.mainPanel.Font = new System.Drawing.Font(StringResources.Text25(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = StringResources.Text182();
            this.mainPanel.Size = new System.Drawing.Size(574, 388);
            this.mainPanel.TabIndex = 12;
            this.timezoneGroup.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.timezoneGroup.Controls.Add(this.timezoneLabel);
            this.timezoneGroup.Controls.Add(this.timezoneCombo);
            this.timezoneGroup.Location = new System.Drawing.Point(19, 154);
            this.timezoneGroup.Name = StringResources.Text318();
            this.timezoneGroup.Size = new System.Drawing.Size(537, 232);
            this.timezoneGroup.TabIndex = 43;
            this.timezoneGroup.TabStop = false;
            this.timezoneGroup.Text = StringResources.Text319();
            this.timezoneLabel.AutoSize = true;
            this.timezoneLabel.Location = new System.Drawing.Point(6, 43);
            this.timezoneLabel.Name = StringResources.Text320();
            this.timezoneLabel.Size = new System.Drawing.Size(127, 19);
            this.timezoneLabel.TabIndex = 1;
            this.timezoneLabel.Text = StringResources.Text321();
            this.timezoneCombo.DisplayMember = StringResources.Text322();
            this.timezoneCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.timezoneCombo.FormattingEnabled = true;
            this.timezoneCombo.Location = new System.Drawing.Point(184, 40);
            this.timezoneCombo.Name = StringResources.Text323();
            this.timezoneCombo.Size = new System.Drawing.Size(307, 27);
            this.timezoneCombo.TabIndex = 0;
            this.timezoneCombo.ValueMember = StringResources.Text324();
            this.fixedTimesRadio.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.fixedTimesRadio.AutoSize = true;
            this.fixedTimesRadio.Location = new System.Drawing.Point(319, 60);
            this.fixedTimesRadio.Name = StringResources.Text325();
            this.fixedTimesRadio.Size = new System.Drawing.Size(195, 23);
            this.fixedTimesRadio.TabIndex = 42;
            this.fixedTimesRadio.TabStop = true;
            this.fixedTimesRadio.Text = StringResources.Text326();
            this.fixedTimesRadio.UseVisualStyleBackColor = true;
            this.intervalRadio.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.intervalRadio.AutoSize = true;
            this.intervalRadio.Checked = true;
            this.intervalRadio.Location = new System.Drawing.Point(22, 60);
            this.intervalRadio.Name = StringResources.Text327();
            this.intervalRadio.Size = new System.Drawing.Size(235, 23);
            this.intervalRadio.TabIndex = 41;
            this.intervalRadio.TabStop = true;
            this.intervalRadio.Text = StringResources.Text328();
            this.intervalRadio.UseVisualStyleBackColor = true;
            this.intervalRadio.CheckedChanged += new System.EventHandler(this.IntervalRadio_CheckedChanged);
            this.syncTimesGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.syncTimesGroup.Controls.Add(this.addTimeButton);
            this.syncTimesGroup.Controls.Add(this.timesScrollPanel);
            this.syncTimesGroup.Enabled = false;
            this.syncTimesGroup.Location = new System.Drawing.Point(19, 154);
            this.syncTimesGroup.Name = StringResources.Text329();
            this.syncTimesGroup.Size = new System.Drawing.Size(537, 232);
            this.syncTimesGroup.TabIndex = 38;
            this.syncTimesGroup.TabStop = false;
            this.syncTimesGroup.Text = StringResources.Text330();
            this.syncTimesGroup.Visible = false;
            this.addTimeButton.Location = new System.Drawing.Point(6, 37);
            this.addTimeButton.Name = StringResources.Text331();
            this.addTimeButton.Size = new System.Drawing.Size(172, 30);
            this.addTimeButton.TabIndex = 1;
            this.addTimeButton.Text = StringResources.Text332();
            this.addTimeButton.UseVisualStyleBackColor = true;
            this.addTimeButton.Click += new System.EventHandler(this.AddButton_Click);
            this.timesScrollPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.timesScrollPanel.AutoScroll = true;
            this.timesScrollPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.timesScrollPanel.Controls.Add(this.timesPanel);
            this.timesScrollPanel.Location = new System.Drawing.Point(295, 15);
            this.timesScrollPanel.Name = StringResources.Text102();
            this.timesScrollPanel.Size = new System.Drawing.Size(234, 211);
            this.timesScrollPanel.TabIndex = 0;
            this.timesPanel.Controls.Add(this.sampleRemoveButton2);
            this.timesPanel.Controls.Add(this.sampleRemoveButton1);
            this.timesPanel.Controls.Add(this.sampleTimeLabel2);
            this.timesPanel.Controls.Add(this.sampleTimeLabel1);
            this.timesPanel.Location = new System.Drawing.Point(3, 1);
            this.timesPanel.Name = StringResources.Text333();
            this.timesPanel.Size = new System.Drawing.Size(201, 218);
            this.timesPanel.TabIndex = 0;
            this.sampleRemoveButton2.Location = new System.Drawing.Point(88, 39);
            this.sampleRemoveButton2.Name = StringResources.Text334();
            this.sampleRemoveButton2.Size = new System.Drawing.Size(101, 30);
            this.sampleRemoveButton2.TabIndex = 3;
            this.sampleRemoveButton2.Text = StringResources.Text335();
            this.sampleRemoveButton2.UseVisualStyleBackColor = true;
            this.sampleRemoveButton1.Location = new System.Drawing.Point(88, 3);
            this.sampleRemoveButton1.Name = StringResources.Text37();
            this.sampleRemoveButton1.Size = new System.Drawing.Size(101, 30);
            this.sampleRemoveButton1.TabIndex = 2;
            this.sampleRemoveButton1.Text = StringResources.Text335();
            this.sampleRemoveButton1.UseVisualStyleBackColor = true;
            this.sampleTimeLabel2.AutoSize = true;
            this.sampleTimeLabel2.Font = new System.Drawing.Font(StringResources.Text25(), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.sampleTimeLabel2.Location = new System.Drawing.Point(21, 45);
            this.sampleTimeLabel2.Name = StringResources.Text194();
            this.sampleTimeLabel2.Size = new System.Drawing.Size(45, 19);
            this.sampleTimeLabel2.TabIndex = 1;
            this.sampleTimeLabel2.Text = StringResources.Text336();
            this.sampleTimeLabel1.AutoSize = true;
            this.sampleTimeLabel1.Font = new System.Drawing.Font(StringResources.Text25(), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.sampleTimeLabel1.Location = new System.Drawing.Point(21, 9);
            this.sampleTimeLabel1.Name = StringResources.Text17();
            this.sampleTimeLabel1.Size = new System.Drawing.Size(45, 19);
            this.sampleTimeLabel1.TabIndex = 0;
            this.sampleTimeLabel1.Text = StringResources.Text337();
            this.syncIntervalGroup.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.syncIntervalGroup.Controls.Add(this.syncIntervalInput);
            this.syncIntervalGroup.Controls.Add(this.syncIntervalLabel);
            this.syncIntervalGroup.Location = new System.Drawing.Point(19, 89);
            this.syncIntervalGroup.Name = StringResources.Text338();
            this.syncIntervalGroup.Size = new System.Drawing.Size(537, 56);
            this.syncIntervalGroup.TabIndex = 37;
            this.syncIntervalGroup.TabStop = false;
            this.syncIntervalGroup.Text = StringResources.Text328();
            this.syncIntervalInput.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.syncIntervalInput.Location = new System.Drawing.Point(296, 21);
            this.syncIntervalInput.Maximum = new decimal(new int[] {
            650000,
            0,
            0,
            0});
            this.syncIntervalInput.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.syncIntervalInput.Name = StringResources.Text339();
            this.syncIntervalInput.Size = new System.Drawing.Size(71, 27);
            this.syncIntervalInput.TabIndex = 38;
            this.syncIntervalInput.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.syncIntervalLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.syncIntervalLabel.AutoSize = true;
            this.syncIntervalLabel.Location = new System.Drawing.Point(7, 25);
            this.syncIntervalLabel.Name = StringResources.Text340();
            this.syncIntervalLabel.Size = new System.Drawing.Size(235, 19);
            this.syncIntervalLabel.TabIndex = 37;
            this.syncIntervalLabel.Text = StringResources.Text341();
            this.headerLabel.AutoSize = true;
            this.headerLabel.Font = new System.Drawing.Font(StringResources.Text25(), 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.headerLabel.Location = new System.Drawing.Point(12, 4);
            this.headerLabel.Name = StringResources.Text142();
            this.headerLabel.Size = new System.Drawing.Size(441, 42);
            this.headerLabel.TabIndex = 32;
            this.headerLabel.Text = StringResources.Text342();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainPanel);
            this.Name = StringResources.Text343();
            this.Size = new System.Drawing.Size(574, 388);
            this.mainPanel.ResumeLayout(false);
            this.mainPanel.PerformLayout();
            this.timezoneGroup.ResumeLayout(false);
            this.timezoneGroup.PerformLayout();
            this.syncTimesGroup.ResumeLayout(false);
            this.timesScrollPanel.ResumeLayout(false);
            this.timesPanel.ResumeLayout(false);
            this.timesPanel.PerformLayout();
            this.syncIntervalGroup.ResumeLayout(false);
            this.syncIntervalGroup.PerformLayout();
            this.syncIntervalInput.EndInit();
            this.ResumeLayout(false);

        }

        private IContainer components;

        private Panel mainPanel;

        private GroupBox timezoneGroup;

        private Label timezoneLabel;

        private ComboBox timezoneCombo;

        private RadioButton fixedTimesRadio;

        private RadioButton intervalRadio;

        private GroupBox syncTimesGroup;

        private Button addTimeButton;

        private Panel timesScrollPanel;

        private Panel timesPanel;

        private Label sampleTimeLabel1;

        private Label sampleTimeLabel2;

        private GroupBox syncIntervalGroup;

        private NumericUpDown syncIntervalInput;

        private Label syncIntervalLabel;

        private Label headerLabel;

        private Button sampleRemoveButton1;

        private Button sampleRemoveButton2;

        /// <summary>
        /// Top y of the next row to add; LoadTimes resets it to 3, AddTimeRow adds 36 per row and
        /// RemoveButton_Click subtracts 36.
        /// </summary>
        private int nextRowTop;

        /// <summary>
        /// Binds a row's label and remove button to the Time they display, so a click can be traced
        /// back to its data.
        /// </summary>
        private class TimeRow
        {
            public Label TimeLabel;

            public Button RemoveButton;

            public Net2Base.DAO.Time ScheduledTime;

            public TimeRow(Label label, Button button, Net2Base.DAO.Time time)
            {
                this.TimeLabel = label;
                this.RemoveButton = button;
                this.ScheduledTime = time;
            }
        }
    }
}
