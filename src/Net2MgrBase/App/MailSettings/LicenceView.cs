/*
 * Licence panel control that shows the application version, licence status, system identifier and
 * licence tier. Its public setters fill those controls, and its getters read the user's tier
 * choice back. The constructor must build the controls first, then apply localized texts, start in
 * the Unlicensed state and record the executable's folder. m_bLicRestricted is shared:
 * SetLicenceType sets or clears it, each Set*Enabled clears it, and GetLicenceType reads it to
 * tell Unlicensed from Basic. Choosing an export file name hands that name to FileChosen, while
 * importing copies the picked file into the executable's folder and then raises LicenceImported.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Localization;
using Net2MgrBase.Resources;
using Net2MgrBase.Properties;
using a;

namespace App.MailSettings
{
    /// <summary>
    /// Control Showing The Licence Information Of The Application.
    /// </summary>
    public class LicenceView : UserControl
    {
        /// <summary>
        /// State Changed Event Handlers
        /// </summary>
        private EventHandler stateChanged;

        /// <summary>
        /// Handle Checked Or Radio Button Changed Event
        /// </summary>
        private EventHandler selectionChanged;

        /// <summary>
        /// Receives The File Name Chosen For Exporting The System Identifier
        /// </summary>
        public StringHandler FileChosen;

        /// <summary>
        /// Raised After A Licence File Has Been Imported
        /// </summary>
        public EventHandler LicenceImported;

        /// <summary>
        /// License Image
        /// </summary>
        public Image LicenceImage;

        /// <summary>
        /// Basic Licence Enabled
        /// </summary>
        private Boolean m_basicEnabled;

        /// <summary>
        /// Professional Licence Enabled Status
        /// </summary>
        private Boolean m_professionalEnabled;

        /// <summary>
        /// Ultimate Licence Enabled
        /// </summary>
        private Boolean m_ultimateEnabled;

        /// <summary>
        /// Whether The Licence Is Restricted To Unlicensed Use
        /// </summary>
        private Boolean m_bLicRestricted;

        /// <summary>
        /// Designer Components Container
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Designer-created child controls; each is assigned in InitializeComponent, so any method
        /// touching them works only after the constructor has run it.
        /// </summary>
        private Panel PnlLicence;
        private GroupBox GrpBxApplicationVer;
        private Label LblVersion;
        private GroupBox GrpBoxLicenceStatus;
        private Label LblLicenceStatus;
        private Label LblLicenceInfo;
        private GroupBox GrpBxLicenceCode;
        private GroupBox GrpBxSysIdentifier;
        private GroupBox GrpBxLicenceType;
        private RadioButton RBctlUltimLicence;
        private RadioButton RBctlProfLicence;
        private RadioButton RBctlBasicLicence;
        private TextBox TxtLicenceHashValue;
        private PictureBox PBoxExportLicense;
        private Button BtnImportLicence;

        /// <summary>
        /// Adds A State Changed Handler
        /// </summary>
        public void AddStateChanged(EventHandler handler)
        {
            // Combining appends the handler to the private delegate, so outside code can subscribe
            // but never invoke it; adding the same handler twice makes it run twice, and each
            // removal takes off one occurrence.
            this.stateChanged += handler;
        }

        /// <summary>
        /// Removes A State Changed Handler
        /// </summary>
        public void RemoveStateChanged(EventHandler handler)
        {
            this.stateChanged -= handler;
        }

        /// <summary>
        /// Adds A Licence Selection Changed Handler
        /// </summary>
        public void AddSelectionChanged(EventHandler handler)
        {
            // selectionChanged is raised by OnLicenceKindCheckedChanged only for the radio button
            // that has just become checked.
            this.selectionChanged += handler;
        }

        /// <summary>
        /// Removes A Licence Selection Changed Handler
        /// </summary>
        public void RemoveSelectionChanged(EventHandler handler)
        {
            this.selectionChanged -= handler;
        }

        /// <summary>
        /// Gets The Licence Image
        /// </summary>
        public Image GetLicenceImage()
        {
            // Returns the stored image, not what PBoxExportLicense currently shows, because
            // MouseEnterHandle swaps in the export icon while the pointer is over the box.
            return this.LicenceImage;
        }

        /// <summary>
        /// Sets The Licence Image
        /// </summary>
        public void SetLicenceImage(Image value)
        {
            // Keeping the image in the field is what lets MouseLeaveHandle restore it after the
            // hover icon.
            this.LicenceImage = value;
            this.PBoxExportLicense.Image = value;
        }

        /// <summary>
        /// Sets The Licence Status Label Text Value
        /// </summary>
        public void SetStatusText(String value)
        {
            this.LblLicenceStatus.Text = value;
        }

        /// <summary>
        /// Sets The RadioBtn Licence Type Value
        /// </summary>
        public void SetLicenceType(LicenceKind value)
        {
            // Unlicensed disables the two higher tiers and sets the restricted flag, so
            // GetLicenceType can report Unlicensed even though the Basic button is the checked
            // one.
            if (value == LicenceKind.Unlicensed)
            {
                this.RBctlUltimLicence.Enabled = false;
                this.RBctlProfLicence.Enabled = false;
                this.m_bLicRestricted = true;
            }
            else
            {
                this.m_bLicRestricted = false;
                this.RBctlUltimLicence.Enabled = true;
                this.RBctlProfLicence.Enabled = true;
            }

            // Unlicensed has no button of its own and shows as Basic. Checking one button unchecks
            // the others in the group and raises CheckedChanged, so selectionChanged fires here
            // too. Any value outside these four leaves the checks as they were.
            if (value == LicenceKind.Basic || value == LicenceKind.Unlicensed)
            {
                this.RBctlBasicLicence.Checked = true;
            }
            else if (value == LicenceKind.Professional)
            {
                this.RBctlProfLicence.Checked = true;
            }
            else if (value == LicenceKind.Ultimate)
            {
                this.RBctlUltimLicence.Checked = true;
            }
        }

        /// <summary>
        /// Gets The RadioBtn Licence Type Value
        /// </summary>
        public LicenceKind GetLicenceType()
        {
            // Basic with the restricted flag gives Unlicensed, Basic alone gives Basic, and
            // Ultimate gives Ultimate. Anything else, including no button checked, falls through
            // to Professional. Example: after SetLicenceType(Unlicensed) this returns Unlicensed;
            // after SetBasicEnabled(true) clears the flag, the same checked button returns Basic.
            if (this.RBctlBasicLicence.Checked)
            {
                if (this.m_bLicRestricted)
                {
                    return LicenceKind.Unlicensed;
                }
                return LicenceKind.Basic;
            }
            else if (this.RBctlUltimLicence.Checked)
            {
                return LicenceKind.Ultimate;
            }
            return LicenceKind.Professional;
        }

        /// <summary>
        /// Sets The System Identifier Text Value
        /// </summary>
        public void SetIdentifier(String value)
        {
            // The text box is read-only, so the user cannot edit the identifier; its text comes
            // only from this setter.
            this.TxtLicenceHashValue.Text = value;
        }

        /// <summary>
        /// Setting This Flag Has No Effect
        /// </summary>
        public void SetReservedFlag(Boolean value)
        {
        }

        /// <summary>
        /// Sets The Version Label Text Value
        /// </summary>
        public void SetVersionText(String value)
        {
            this.LblVersion.Text = value;
        }

        /// <summary>
        /// Get Condition For Basic Licence Control Enabled
        /// </summary>
        public Boolean GetBasicEnabled()
        {
            // Returns the stored flag, not the button's Enabled state; SetLicenceType changes the
            // Professional and Ultimate buttons' Enabled without updating these flags, so the two
            // can differ.
            return this.m_basicEnabled;
        }

        /// <summary>
        /// Set Condition For Basic Licence Control Enabled
        /// </summary>
        public void SetBasicEnabled(Boolean value)
        {
            // Every Set*Enabled also clears the restricted flag, so afterwards a checked Basic
            // button reads as Basic; calling SetLicenceType(Unlicensed) again restores the
            // restriction.
            this.m_basicEnabled = value;
            this.RBctlBasicLicence.Enabled = value;
            this.m_bLicRestricted = false;
        }

        /// <summary>
        /// Get Condition For Professional Licence Control Enabled
        /// </summary>
        public Boolean GetProfessionalEnabled()
        {
            return this.m_professionalEnabled;
        }

        /// <summary>
        /// Set Condition For Professional Licence Control Enabled
        /// </summary>
        public void SetProfessionalEnabled(Boolean value)
        {
            this.m_professionalEnabled = value;
            this.RBctlProfLicence.Enabled = value;
            this.m_bLicRestricted = false;
        }

        /// <summary>
        /// Get Condition For Ultimate Licence Control Enabled
        /// </summary>
        public Boolean GetUltimateEnabled()
        {
            return this.m_ultimateEnabled;
        }

        /// <summary>
        /// Set Condition For Ultimate Licence Control Enabled
        /// </summary>
        public void SetUltimateEnabled(Boolean value)
        {
            this.m_ultimateEnabled = value;
            this.RBctlUltimLicence.Enabled = value;
            this.m_bLicRestricted = false;
        }

        /// <summary>
        /// The Application Directory Licence Files Are Copied To
        /// </summary>
        private String m_appDirectory = StringResources.Text24();

        /// <summary>
        /// Default Constructor Setting Attributes
        /// </summary>
        /// <param name="toolTip">Tooltip Control</param>
        public LicenceView(ToolTip toolTip)
        {
            // Order matters: the controls must exist before the next two calls touch them.
            // SetLicenceType(Unlicensed) starts the view restricted with Basic checked, while no
            // subscribers are attached yet. SetCurrentDirectory replaces the initial value of
            // m_appDirectory.
            this.InitializeComponent();
            this.SetLangText(toolTip);
            this.SetLicenceType(LicenceKind.Unlicensed);
            this.SetCurrentDirectory();
        }

        /// <summary>
        /// Sets Up The Language Texts Of The Licence Controls.
        /// </summary>
        /// <param name="toolTip">Tooltip Control</param>
        private void SetLangText(ToolTip toolTip)
        {
            // The tooltip is owned by the caller and passed in; the texts set below replace the
            // designer texts.
            toolTip.SetToolTip(this.PBoxExportLicense, Generic_lang.exportLicenceFile);
            this.GrpBxApplicationVer.Text = Generic_lang.applicationVersion;
            this.GrpBoxLicenceStatus.Text = Generic_lang.licenceStatus;
            // The status starts as not licensed and stays that way until SetStatusText is called.
            this.LblLicenceStatus.Text = Generic_lang.notLicenced;
            this.LblLicenceInfo.Text = Generic_lang.applicationLicence;

            this.GrpBxLicenceCode.Text = Generic_lang.licenceCode;
            this.GrpBxSysIdentifier.Text = Generic_lang.systemIdentifier;
            this.GrpBxLicenceType.Text = Generic_lang.licenceType;
            this.RBctlBasicLicence.Text = Generic_lang.basic;
            this.RBctlProfLicence.Text = Generic_lang.professional;
            this.RBctlUltimLicence.Text = Generic_lang.ultimate;

            this.BtnImportLicence.Text = Generic_lang.importLicence;
        }

        /// <summary>
        /// Handles The RadioButtons State Updates
        /// </summary>
        /// <param name="sender">Radio Button Whose State Changed</param>
        /// <param name="e">Event Arguments Passed On</param>
        private void OnLicenceKindCheckedChanged(Object sender, EventArgs e)
        {
            // The cast holds because this handler is wired only to the three licence radio buttons
            // in InitializeComponent.
            RadioButton radioButton = (RadioButton)sender;
            // Switching buttons raises CheckedChanged twice, once for the button losing its check
            // and once for the one gaining it; the Checked test lets only the second through, so
            // subscribers get one call per change.
            if (this.selectionChanged != null && radioButton.Checked)
            {
                this.selectionChanged(this, e);
            }
        }

        /// <summary>
        /// Handle Export Image Click By Asking For The Export File Name
        /// </summary>
        /// <param name="sender">Sender Object .Not Used</param>
        /// <param name="e">Event Arguments .Not Used</param>
        private void OnExportImageClick(Object sender, EventArgs e)
        {
            // This method writes no file; it only picks a path. If the dialog is cancelled or
            // FileChosen has no subscriber, the choice is dropped.
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = StringResources.Text41();
            saveFileDialog.FileName = StringResources.Text42();
            saveFileDialog.Title = Generic_lang.exportLicenceFile;
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                if (this.FileChosen != null)
                {
                    this.FileChosen(saveFileDialog.FileName);
                }
            }
        }

        /// <summary>
        /// Handle Mouse Enter Control Updates
        /// </summary>
        /// <param name="sender">Sender Object . Not Used</param>
        /// <param name="e">Event Arguments .Not Used</param>
        private void MouseEnterHandle(Object sender, EventArgs e)
        {
            // Hover icon from the project resources; MouseLeaveHandle puts the stored licence
            // image back.
            this.PBoxExportLicense.Image = global::Net2MgrBase.Properties.Resources.export;
        }

        /// <summary>
        /// Handle Mouse Leave Control Updates
        /// </summary>
        /// <param name="sender">Sender Object .Not Used</param>
        /// <param name="e">Event Arguments .Not Used</param>
        private void MouseLeaveHandle(Object sender, EventArgs e)
        {
            // Restores LicenceImage, which may be null if SetLicenceImage was never called,
            // leaving the box empty.
            this.PBoxExportLicense.Image = this.GetLicenceImage();
        }

        /// <summary>
        /// Handles The Import Click Button
        /// </summary>
        /// <param name="sender">Sender Object Passed On</param>
        /// <param name="e">Event Arguments Passed On</param>
        private void OnImportClick(Object sender, EventArgs e)
        {
            // The using block disposes the dialog. Browsing starts in the user's documents folder,
            // and the existence checks stop the dialog from returning a path that isn't there.
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Title = StringResources.Text43();
                openFileDialog.Filter = StringResources.Text44();
                openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                openFileDialog.CheckFileExists = true;
                openFileDialog.CheckPathExists = true;

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    String source = openFileDialog.FileName;
                    // CreateDirectory does nothing if the folder already exists. The copy
                    // overwrites any earlier licence file of the same name. Errors from either
                    // call are not caught here, so the success message and LicenceImported are
                    // skipped when one occurs.
                    Directory.CreateDirectory(this.m_appDirectory);
                    String destination = Path.Combine(this.m_appDirectory, StringResources.Text45());
                    File.Copy(source, destination, true);
                    MessageBox.Show(Net2MgrBase.Resources.Generic_lang.licenceSaved, Net2MgrBase.Resources.Generic_lang.ImportSuccessful, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    if (this.LicenceImported != null)
                    {
                        // Passes on the button's sender and arguments, not this control, unlike
                        // selectionChanged, which passes this.
                        this.LicenceImported(sender, e);
                    }
                }
            }
        }

        /// <summary>
        /// Set The File Directory
        /// </summary>
        private void SetCurrentDirectory()
        {
            // Imported licence files are copied into the folder holding the running executable.
            this.m_appDirectory = Path.GetDirectoryName(Application.ExecutablePath);
        }

        /// <summary>
        /// Dispose Of Graphics Objects
        /// </summary>
        /// <param name="disposing">Parameter To Dispose Control</param>
        protected override void Dispose(Boolean disposing)
        {
            // The designer container is disposed only on an explicit Dispose, when disposing is
            // true, and not from finalization.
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
            this.PnlLicence = new Panel();
            this.GrpBxLicenceType = new GroupBox();
            this.RBctlUltimLicence = new RadioButton();
            this.RBctlProfLicence = new RadioButton();
            this.RBctlBasicLicence = new RadioButton();
            this.GrpBxApplicationVer = new GroupBox();
            this.LblVersion = new Label();
            this.GrpBoxLicenceStatus = new GroupBox();
            this.LblLicenceStatus = new Label();
            this.LblLicenceInfo = new Label();
            this.GrpBxLicenceCode = new GroupBox();
            this.BtnImportLicence = new Button();
            this.GrpBxSysIdentifier = new GroupBox();
            this.PBoxExportLicense = new PictureBox();
            this.TxtLicenceHashValue = new TextBox();
            this.PnlLicence.SuspendLayout();
            this.GrpBxLicenceType.SuspendLayout();
            this.GrpBxApplicationVer.SuspendLayout();
            this.GrpBoxLicenceStatus.SuspendLayout();
            this.GrpBxLicenceCode.SuspendLayout();
            this.GrpBxSysIdentifier.SuspendLayout();
            ((ISupportInitialize)this.PBoxExportLicense).BeginInit();
            this.SuspendLayout();
            // 
            // PnlLicence
            // 
            this.PnlLicence.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.PnlLicence.Controls.Add(this.GrpBxLicenceType);
            this.PnlLicence.Controls.Add(this.GrpBxApplicationVer);
            this.PnlLicence.Controls.Add(this.GrpBoxLicenceStatus);
            this.PnlLicence.Controls.Add(this.LblLicenceInfo);
            this.PnlLicence.Controls.Add(this.GrpBxLicenceCode);
            this.PnlLicence.Controls.Add(this.GrpBxSysIdentifier);
            this.PnlLicence.Font = new Font(StringResources.Text25(), 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.PnlLicence.Location = new Point(0, 0);
            this.PnlLicence.Margin = new Padding(4);
            this.PnlLicence.Name = StringResources.Text46();
            this.PnlLicence.Size = new Size(574, 388);
            this.PnlLicence.TabIndex = 1;
            // 
            // GrpBxLicenceType
            // 
            this.GrpBxLicenceType.Anchor = AnchorStyles.Top;
            this.GrpBxLicenceType.Controls.Add(this.RBctlUltimLicence);
            this.GrpBxLicenceType.Controls.Add(this.RBctlProfLicence);
            this.GrpBxLicenceType.Controls.Add(this.RBctlBasicLicence);
            this.GrpBxLicenceType.Location = new Point(19, 174);
            this.GrpBxLicenceType.Name = StringResources.Text47();
            this.GrpBxLicenceType.Size = new Size(537, 55);
            this.GrpBxLicenceType.TabIndex = 64;
            this.GrpBxLicenceType.TabStop = false;
            this.GrpBxLicenceType.Text = StringResources.Text48();
            // 
            // RBctlUltimLicence
            // 
            this.RBctlUltimLicence.AutoSize = true;
            this.RBctlUltimLicence.Location = new Point(403, 20);
            this.RBctlUltimLicence.Name = StringResources.Text49();
            this.RBctlUltimLicence.Size = new Size(83, 23);
            this.RBctlUltimLicence.TabIndex = 2;
            this.RBctlUltimLicence.TabStop = true;
            this.RBctlUltimLicence.Text = StringResources.Text50();
            this.RBctlUltimLicence.UseVisualStyleBackColor = true;
            this.RBctlUltimLicence.CheckedChanged += new EventHandler(this.OnLicenceKindCheckedChanged);
            // 
            // RBctlProfLicence
            // 
            this.RBctlProfLicence.AutoSize = true;
            this.RBctlProfLicence.Location = new Point(227, 20);
            this.RBctlProfLicence.Name = StringResources.Text51();
            this.RBctlProfLicence.Size = new Size(107, 23);
            this.RBctlProfLicence.TabIndex = 1;
            this.RBctlProfLicence.TabStop = true;
            this.RBctlProfLicence.Text = StringResources.Text52();
            this.RBctlProfLicence.UseVisualStyleBackColor = true;
            this.RBctlProfLicence.CheckedChanged += new EventHandler(this.OnLicenceKindCheckedChanged);
            // 
            // RBctlBasicLicence
            // 
            this.RBctlBasicLicence.AutoSize = true;
            this.RBctlBasicLicence.Location = new Point(20, 20);
            this.RBctlBasicLicence.Name = StringResources.Text53();
            this.RBctlBasicLicence.Size = new Size(62, 23);
            this.RBctlBasicLicence.TabIndex = 0;
            this.RBctlBasicLicence.TabStop = true;
            this.RBctlBasicLicence.Text = StringResources.Text54();
            this.RBctlBasicLicence.UseVisualStyleBackColor = true;
            this.RBctlBasicLicence.CheckedChanged += new EventHandler(this.OnLicenceKindCheckedChanged);
            // 
            // GrpBxApplicationVer
            // 
            this.GrpBxApplicationVer.Anchor = AnchorStyles.Top;
            this.GrpBxApplicationVer.Controls.Add(this.LblVersion);
            this.GrpBxApplicationVer.Location = new Point(19, 50);
            this.GrpBxApplicationVer.Name = StringResources.Text55();
            this.GrpBxApplicationVer.Size = new Size(537, 55);
            this.GrpBxApplicationVer.TabIndex = 63;
            this.GrpBxApplicationVer.TabStop = false;
            this.GrpBxApplicationVer.Text = StringResources.Text56();
            // 
            // LblVersion
            // 
            this.LblVersion.Font = new Font(StringResources.Text25(), 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.LblVersion.Location = new Point(6, 19);
            this.LblVersion.Name = StringResources.Text57();
            this.LblVersion.Size = new Size(522, 26);
            this.LblVersion.TabIndex = 2;
            this.LblVersion.Text = StringResources.Text58();
            this.LblVersion.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // GrpBoxLicenceStatus
            // 
            this.GrpBoxLicenceStatus.Anchor = AnchorStyles.Top;
            this.GrpBoxLicenceStatus.Controls.Add(this.LblLicenceStatus);
            this.GrpBoxLicenceStatus.Location = new Point(19, 112);
            this.GrpBoxLicenceStatus.Name = StringResources.Text59();
            this.GrpBoxLicenceStatus.Size = new Size(537, 55);
            this.GrpBoxLicenceStatus.TabIndex = 62;
            this.GrpBoxLicenceStatus.TabStop = false;
            this.GrpBoxLicenceStatus.Text = StringResources.Text60();
            // 
            // LblLicenceStatus
            // 
            this.LblLicenceStatus.Font = new Font(StringResources.Text25(), 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.LblLicenceStatus.Location = new Point(6, 19);
            this.LblLicenceStatus.Name = StringResources.Text61();
            this.LblLicenceStatus.Size = new Size(522, 23);
            this.LblLicenceStatus.TabIndex = 2;
            this.LblLicenceStatus.Text = StringResources.Text62();
            this.LblLicenceStatus.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // LblLicenceInfo
            // 
            this.LblLicenceInfo.AutoSize = true;
            this.LblLicenceInfo.Font = new Font(StringResources.Text25(), 26.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.LblLicenceInfo.Location = new Point(12, 4);
            this.LblLicenceInfo.Name = StringResources.Text63();
            this.LblLicenceInfo.Size = new Size(291, 42);
            this.LblLicenceInfo.TabIndex = 61;
            this.LblLicenceInfo.Text = StringResources.Text64();
            // 
            // GrpBxLicenceCode
            // 
            this.GrpBxLicenceCode.Anchor = AnchorStyles.Top;
            this.GrpBxLicenceCode.Controls.Add(this.BtnImportLicence);
            this.GrpBxLicenceCode.Location = new Point(19, 298);
            this.GrpBxLicenceCode.Name = StringResources.Text65();
            this.GrpBxLicenceCode.Size = new Size(537, 67);
            this.GrpBxLicenceCode.TabIndex = 1;
            this.GrpBxLicenceCode.TabStop = false;
            this.GrpBxLicenceCode.Text = StringResources.Text66();
            // 
            // BtnImportLicence
            // 
            this.BtnImportLicence.Location = new Point(194, 26);
            this.BtnImportLicence.Name = StringResources.Text67();
            this.BtnImportLicence.Size = new Size(140, 32);
            this.BtnImportLicence.TabIndex = 2;
            this.BtnImportLicence.Text = StringResources.Text68();
            this.BtnImportLicence.UseVisualStyleBackColor = true;
            this.BtnImportLicence.Click += new EventHandler(this.OnImportClick);
            // 
            // GrpBxSysIdentifier
            // 
            this.GrpBxSysIdentifier.Anchor = AnchorStyles.Top;
            this.GrpBxSysIdentifier.Controls.Add(this.PBoxExportLicense);
            this.GrpBxSysIdentifier.Controls.Add(this.TxtLicenceHashValue);
            this.GrpBxSysIdentifier.Cursor = Cursors.Default;
            this.GrpBxSysIdentifier.Location = new Point(19, 236);
            this.GrpBxSysIdentifier.Name = StringResources.Text69();
            this.GrpBxSysIdentifier.Size = new Size(537, 55);
            this.GrpBxSysIdentifier.TabIndex = 0;
            this.GrpBxSysIdentifier.TabStop = false;
            this.GrpBxSysIdentifier.Text = StringResources.Text70();
            // 
            // PBoxExportLicense
            // 
            this.PBoxExportLicense.Cursor = Cursors.Hand;
            this.PBoxExportLicense.Location = new Point(468, 16);
            this.PBoxExportLicense.Name = StringResources.Text71();
            this.PBoxExportLicense.Size = new Size(32, 32);
            this.PBoxExportLicense.TabIndex = 2;
            this.PBoxExportLicense.TabStop = false;
            this.PBoxExportLicense.Click += new EventHandler(this.OnExportImageClick);
            this.PBoxExportLicense.MouseEnter += new EventHandler(this.MouseEnterHandle);
            this.PBoxExportLicense.MouseLeave += new EventHandler(this.MouseLeaveHandle);
            // 
            // TxtLicenceHashValue
            // 
            this.TxtLicenceHashValue.Location = new Point(139, 18);
            this.TxtLicenceHashValue.Name = StringResources.Text72();
            this.TxtLicenceHashValue.ReadOnly = true;
            this.TxtLicenceHashValue.Size = new Size(294, 27);
            this.TxtLicenceHashValue.TabIndex = 1;
            // 
            // LicenceView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.PnlLicence);
            this.Name = StringResources.Text73();
            this.Size = new Size(574, 388);
            this.PnlLicence.ResumeLayout(false);
            this.PnlLicence.PerformLayout();
            this.GrpBxLicenceType.ResumeLayout(false);
            this.GrpBxLicenceType.PerformLayout();
            this.GrpBxApplicationVer.ResumeLayout(false);
            this.GrpBoxLicenceStatus.ResumeLayout(false);
            this.GrpBxLicenceCode.ResumeLayout(false);
            this.GrpBxSysIdentifier.ResumeLayout(false);
            this.GrpBxSysIdentifier.PerformLayout();
            ((ISupportInitialize)this.PBoxExportLicense).EndInit();
            this.ResumeLayout(false);
        }
    }
}
