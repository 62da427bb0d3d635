using System;
using System.Drawing;
using System.Windows.Forms;
using Localization;
using Net2MgrBase.Resources;

namespace Dialogs
{
    /// <summary>
    /// Dialog Used For Filtering Purposes And Find
    /// </summary>
    public class FilterForm : Form
    {
        /// <summary>
        /// Confirm Button Clicked Event
        /// </summary>
        public EventHandler Accepted;

        /// <summary>
        /// Designer Components Container
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Group Box Holding The Edit Controls
        /// </summary>
        private GroupBox EditGroupBox;

        /// <summary>
        /// Confirm Button
        /// </summary>
        private Button OkBtn;

        /// <summary>
        /// Text Box For The Filter Text
        /// </summary>
        private TextBox TextBox_Str;

        /// <summary>
        /// Case Sensitive Check Box
        /// </summary>
        private CheckBox CaseSensitiveCheckbox;

        /// <summary>
        /// Close Button
        /// </summary>
        private Button CancelBtn;

        /// <summary>
        /// Default Constructor
        /// </summary>
        public FilterForm()
        {
            // Must Run Before SetLanguageLabels, Which Writes To The Controls Created Here.
            this.InitializeComponent();
            SetLanguageLabels();
        }

        /// <summary>
        /// Set The Labels directly From The Language Objects
        /// </summary>
        private void SetLanguageLabels()
        {
            // Overwrites The Texts Set In InitializeComponent With The Language Strings.
            this.Text = Generic_lang.filterText;
            this.EditGroupBox.Text = Generic_lang.textToFilter;
            this.CaseSensitiveCheckbox.Text = Generic_lang.caseSensitive;
        }

        /// <summary>
        /// Text To Filter By
        /// </summary>
        public String GetFilterText()
        {
            // Read Live From The Box, So The Value Reflects The Text At The Time Of The Call.
            return this.TextBox_Str.Text ?? StringResources.Text24();
        }

        /// <summary>
        /// Setting The Filter Text Has No Effect
        /// </summary>
        /// <param name="value">Not Used</param>
        internal void SetFilterText(String value)
        {
        }

        /// <summary>
        /// Whether Filtering Has Been Applied As 'CaseSensitive'
        /// </summary>
        public Boolean GetCaseSensitive()
        {
            return this.CaseSensitiveCheckbox.Checked;
        }

        /// <summary>
        /// Setting The Case Sensitivity Has No Effect
        /// </summary>
        /// <param name="value">Not Used</param>
        internal void SetCaseSensitive(Boolean value)
        {
        }

        /// <summary>
        /// Handling The Buttons Click
        /// </summary>
        /// <param name="Sender">Sender Object .Not Used.</param>
        /// <param name="e">Event Arguments Passed On.</param>
        private void OkButton_Click(Object Sender, EventArgs e)
        {
            // Accepted Is A Public Field That May Have No Handler, So It Is Checked Before
            // Invoking.
            if (this.Accepted != null)
            {
                // The Form Is Passed As Sender So Handlers Can Read GetFilterText And
                // GetCaseSensitive From It. OK Does Not Close The Form; The Handler Decides.
                this.Accepted(this, e);
            }
        }

        /// <summary>
        /// Close This Form When CloseButton Clicked.
        /// </summary>
        /// <param name="Sender">Not Used</param>
        /// <param name="e">Not Used</param>
        private void CancelButton_Click(Object Sender, EventArgs e)
        {
            // Cancel Raises No Event; Only OK Raises Accepted. A Modeless Form Is Disposed By
            // Close, So Read Any Values Before Cancel.
            this.Close();
        }

        /// <summary>
        /// Dispose Of Graphics Objects
        /// </summary>
        /// <param name="disposing">Parameter To Dispose Control</param>
        protected override void Dispose(Boolean disposing)
        {
            // Components Is Never Assigned, So It Stays Null; Base.Dispose Disposes The Child
            // Controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates And Lays Out The Controls
        /// </summary>
        private void InitializeComponent()
        {
            this.EditGroupBox = new GroupBox();
            this.CaseSensitiveCheckbox = new CheckBox();
            this.OkBtn = new Button();
            this.TextBox_Str = new TextBox();
            this.CancelBtn = new Button();
            this.EditGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // EditGroupBox
            // 
            this.EditGroupBox.Controls.Add(this.CancelBtn);
            this.EditGroupBox.Controls.Add(this.CaseSensitiveCheckbox);
            this.EditGroupBox.Controls.Add(this.OkBtn);
            this.EditGroupBox.Controls.Add(this.TextBox_Str);
            this.EditGroupBox.Font = new Font(StringResources.Text25(), 12F);
            this.EditGroupBox.Location = new Point(12, 3);
            this.EditGroupBox.Name = StringResources.Text26();
            this.EditGroupBox.Size = new Size(328, 102);
            this.EditGroupBox.TabIndex = 7;
            this.EditGroupBox.TabStop = false;
            this.EditGroupBox.Text = StringResources.Text27();
            // 
            // CaseSensitiveCheckbox
            // 
            this.CaseSensitiveCheckbox.AutoSize = true;
            this.CaseSensitiveCheckbox.Location = new Point(12, 62);
            this.CaseSensitiveCheckbox.Name = StringResources.Text28();
            this.CaseSensitiveCheckbox.Size = new Size(102, 23);
            this.CaseSensitiveCheckbox.TabIndex = 10;
            this.CaseSensitiveCheckbox.Text = StringResources.Text29();
            this.CaseSensitiveCheckbox.UseVisualStyleBackColor = true;
            // 
            // OkBtn
            // 
            this.OkBtn.Font = new Font(StringResources.Text25(), 12F);
            this.OkBtn.Location = new Point(237, 24);
            this.OkBtn.Name = StringResources.Text30();
            this.OkBtn.Size = new Size(75, 27);
            this.OkBtn.TabIndex = 2;
            this.OkBtn.Text = StringResources.Text20();
            this.OkBtn.UseVisualStyleBackColor = true;
            this.OkBtn.Click += new EventHandler(this.OkButton_Click);
            // 
            // TextBox_Str
            // 
            this.TextBox_Str.Font = new Font(StringResources.Text25(), 12F);
            this.TextBox_Str.Location = new Point(12, 24);
            this.TextBox_Str.Name = StringResources.Text31();
            this.TextBox_Str.Size = new Size(210, 27);
            this.TextBox_Str.TabIndex = 1;
            // 
            // CancelBtn
            // 
            this.CancelBtn.Font = new Font(StringResources.Text25(), 12F);
            this.CancelBtn.Location = new Point(237, 62);
            this.CancelBtn.Name = StringResources.Text19();
            this.CancelBtn.Size = new Size(75, 27);
            this.CancelBtn.TabIndex = 11;
            this.CancelBtn.Text = StringResources.Text32();
            this.CancelBtn.UseVisualStyleBackColor = true;
            this.CancelBtn.Click += new EventHandler(this.CancelButton_Click);
            // 
            // FilterForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(350, 113);
            this.Controls.Add(this.EditGroupBox);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringResources.Text33();
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = StringResources.Text34();
            this.EditGroupBox.ResumeLayout(false);
            this.EditGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
