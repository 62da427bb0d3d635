/*
 * Asks for a time of day and accepts it only when the hour is 0 to 23, the minute is 0 to 59, and
 * the pair is not already in the list given to the constructor. On success it stores the time,
 * raises TimeSelected, and sets DialogResult to OK, which closes the modal dialog. The caller then
 * reads the time through GetTime.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Localization;
using Net2Base.DAO;
using Net2Base.Generic;
using Net2MgrBase.Resources;

namespace Dialogs
{
	/// <summary>
	/// Dialog To Enter A Time Of Day That Is Not Listed Yet
	/// </summary>
	public class TimeEditorDialog : Form
	{
		/// <summary>
		/// Raised When A Correct Time Was Entered
		/// </summary>
		public EventHandler TimeSelected;

		private System.ComponentModel.IContainer components;

		private Label hourLabel;

		private TextBox hourTextBox;

		private Label minuteLabel;

		private TextBox minuteTextBox;

		private Button addButton;

		/// <summary>
		/// The Times Already Listed
		/// </summary>
		private List<Time> m_listed;

		/// <summary>
		/// The Time Entered
		/// </summary>
		private Time m_time;

		public TimeEditorDialog(List<Time> listed)
		{
			this.InitializeComponent();
			// The same list the caller passes in is kept here and checked for duplicates only when
			// Add is clicked.
			m_listed = listed;
			this.Text = Generic_lang.addTimeBtn;
			this.hourLabel.Text = Generic_lang.hour;
			this.minuteLabel.Text = Generic_lang.minute;
			this.addButton.Text = Generic_lang.addTimeBtn;
		}

		/// <summary>
		/// The Time Entered
		/// </summary>
		public Time GetTime()
		{
			// Holds the last accepted time; it is not set until Add succeeds.
			return m_time;
		}

		private void AddButton_Click(object sender, EventArgs e)
		{
			int hour;
			int minute;
			// The checks stop at the first failure, so minute is read only after hour passes. For
			// example, "24" fails, and "7" with "5" fails when 7:05 is already listed.
			if (!int.TryParse(this.hourTextBox.Text, out hour) || hour < 0 || hour > 23
				|| !int.TryParse(this.minuteTextBox.Text, out minute) || minute < 0 || minute > 59
				|| m_listed.Exists(t => t.Hour == hour && t.Min == minute))
			{
				FlexibleMessageBox.Show(Generic_lang.enterTime, Generic_lang.error, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			m_time = new Time { Hour = hour, Min = minute };
			if (this.TimeSelected != null)
			{
				this.TimeSelected(this, e);
			}
			// Setting DialogResult closes a dialog shown modally; on invalid input the early
			// return keeps it open.
			this.DialogResult = DialogResult.OK;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.hourLabel = new Label();
			this.hourTextBox = new TextBox();
			this.minuteLabel = new Label();
			this.minuteTextBox = new TextBox();
			this.addButton = new Button();
			this.SuspendLayout();
			// 
			// hourLabel
			// 
			this.hourLabel.AutoSize = true;
			this.hourLabel.Location = new Point(12, 15);
			this.hourLabel.Name = "hourLabel";
			this.hourLabel.Size = new Size(42, 19);
			this.hourLabel.TabIndex = 0;
			// 
			// hourTextBox
			// 
			this.hourTextBox.Location = new Point(90, 12);
			this.hourTextBox.MaxLength = 2;
			this.hourTextBox.Name = "hourTextBox";
			this.hourTextBox.Size = new Size(40, 27);
			this.hourTextBox.TabIndex = 1;
			// 
			// minuteLabel
			// 
			this.minuteLabel.AutoSize = true;
			this.minuteLabel.Location = new Point(12, 48);
			this.minuteLabel.Name = "minuteLabel";
			this.minuteLabel.Size = new Size(55, 19);
			this.minuteLabel.TabIndex = 2;
			// 
			// minuteTextBox
			// 
			this.minuteTextBox.Location = new Point(90, 45);
			this.minuteTextBox.MaxLength = 2;
			this.minuteTextBox.Name = "minuteTextBox";
			this.minuteTextBox.Size = new Size(40, 27);
			this.minuteTextBox.TabIndex = 3;
			// 
			// addButton
			// 
			this.addButton.Location = new Point(150, 43);
			this.addButton.Name = "addButton";
			this.addButton.Size = new Size(110, 30);
			this.addButton.TabIndex = 4;
			this.addButton.UseVisualStyleBackColor = true;
			this.addButton.Click += new EventHandler(this.AddButton_Click);
			// 
			// TimeEditorDialog
			// 
			this.AcceptButton = this.addButton;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(274, 86);
			this.Controls.Add(this.hourLabel);
			this.Controls.Add(this.hourTextBox);
			this.Controls.Add(this.minuteLabel);
			this.Controls.Add(this.minuteTextBox);
			this.Controls.Add(this.addButton);
			this.Font = new Font(StringResources.Text25(), 12F);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TimeEditorDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
