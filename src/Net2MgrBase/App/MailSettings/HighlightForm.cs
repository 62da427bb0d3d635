using System;
using System.Drawing;
using System.Windows.Forms;
using Localization;
using Net2MgrBase.Resources;

namespace App.MailSettings
{
    /// <summary>
    /// Dialog Used For Highlighting Text
    /// </summary>
    public class HighlightForm : Form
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
        /// Text Box For The Highlight Text
        /// </summary>
        private TextBox TextBox_Str;

        /// <summary>
        /// Case Sensitive Check Box
        /// </summary>
        private CheckBox CaseSensitiveCheckbox;

        /// <summary>
        /// Text To Highlight
        /// </summary>
        public String GetHighlightText()
        {
            // Read Live From The Box On Each Call, So It Returns The Current Text, Not A Copy
            // Taken When OK Was Clicked.
            return this.TextBox_Str.Text ?? StringResources.Text24();
        }

        /// <summary>
        /// Setting The Highlight Text Has No Effect
        /// </summary>
        /// <param name="value">Not Used</param>
        internal void SetHighlightText(String value)
        {
        }

        /// <summary>
        /// Whether Highlighting Is 'CaseSensitive'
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
        /// Default Constructor
        /// </summary>
        public HighlightForm()
        {
            // The Controls Must Exist Before SetLanguageLabels Runs, Since It Writes To
            // EditGroupBox And CaseSensitiveCheckbox.
            this.InitializeComponent();
            SetLanguageLabels();
        }

        /// <summary>
        /// Set The Labels directly From The Language Objects
        /// </summary>
        private void SetLanguageLabels()
        {
            // These Replace The Texts Set In InitializeComponent, So Changes To Those Are
            // Overwritten Here.
            this.Text = Generic_lang.highlightText;
            this.EditGroupBox.Text = Generic_lang.textToHighLight;
            this.CaseSensitiveCheckbox.Text = Generic_lang.caseSensitive;
        }

        /// <summary>
        /// Handling The Buttons Click
        /// </summary>
        /// <param name="Sender">Sender Object .Not Used.</param>
        /// <param name="e">Event Arguments Passed On.</param>
        private void OkButton_Click(Object Sender, EventArgs e)
        {
            // Accepted Is A Public Field With No Handler By Default, So It Is Checked Before
            // Invoking.
            if (this.Accepted != null)
            {
                // The Form, Not The Button, Is Passed As Sender So Handlers Can Call The Getters
                // On It. The Form Is Not Closed Here; That Is Left To The Handler.
                this.Accepted(this, e);
            }
        }

        /// <summary>
        /// Dispose Of Graphics Objects
        /// </summary>
        /// <param name="disposing">Parameter To Dispose Control</param>
        protected override void Dispose(Boolean disposing)
        {
            // Components Is Never Assigned In InitializeComponent, So It Stays Null; The Child
            // Controls Are Released By Base.Dispose.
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
            this.EditGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // EditGroupBox
            // 
            this.EditGroupBox.Controls.Add(this.CaseSensitiveCheckbox);
            this.EditGroupBox.Controls.Add(this.OkBtn);
            this.EditGroupBox.Controls.Add(this.TextBox_Str);
            this.EditGroupBox.Font = new Font(StringResources.Text25(), 12F);
            this.EditGroupBox.Location = new Point(12, 8);
            this.EditGroupBox.Name = StringResources.Text35();
            this.EditGroupBox.Size = new Size(328, 100);
            this.EditGroupBox.TabIndex = 6;
            this.EditGroupBox.TabStop = false;
            this.EditGroupBox.Text = StringResources.Text36();
            // 
            // CaseSensitiveCheckbox
            // 
            this.CaseSensitiveCheckbox.AutoSize = true;
            this.CaseSensitiveCheckbox.Location = new Point(12, 74);
            this.CaseSensitiveCheckbox.Name = StringResources.Text28();
            this.CaseSensitiveCheckbox.Size = new Size(102, 23);
            this.CaseSensitiveCheckbox.TabIndex = 9;
            this.CaseSensitiveCheckbox.Text = StringResources.Text29();
            this.CaseSensitiveCheckbox.UseVisualStyleBackColor = true;
            // 
            // OkBtn
            // 
            this.OkBtn.Font = new Font(StringResources.Text25(), 12F);
            this.OkBtn.Location = new Point(230, 36);
            this.OkBtn.Name = StringResources.Text37();
            this.OkBtn.Size = new Size(75, 27);
            this.OkBtn.TabIndex = 2;
            this.OkBtn.Text = StringResources.Text20();
            this.OkBtn.UseVisualStyleBackColor = true;
            this.OkBtn.Click += new EventHandler(this.OkButton_Click);
            // 
            // TextBox_Str
            // 
            this.TextBox_Str.Font = new Font(StringResources.Text25(), 12F);
            this.TextBox_Str.Location = new Point(12, 37);
            this.TextBox_Str.Name = StringResources.Text38();
            this.TextBox_Str.Size = new Size(189, 27);
            this.TextBox_Str.TabIndex = 1;
            // 
            // HighlightForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(353, 117);
            this.Controls.Add(this.EditGroupBox);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringResources.Text39();
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = StringResources.Text40();
            this.EditGroupBox.ResumeLayout(false);
            this.EditGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
