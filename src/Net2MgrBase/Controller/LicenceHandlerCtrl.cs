/*
 * Drives the licence page of a settings form: it owns a LicenceView panel, fills it from the
 * settings object and reacts to the panel's events. Picking a licence type refreshes the
 * identifier, writes the type back, checks it silently and raises OnLicenceTypeChanged. A state
 * change or an imported licence file checks the type with a message box and saves the settings at
 * once. Licence status comes from the I_LicenceControl passed in, while the selected type is read
 * from the panel. The panel is added hidden and is shown by Activate.
 */
using Net2MgrBase.Controller;
using System;
using Net2MgrBase.Properties;
using log4net;
using Net2Base.Generic;
using Net2MgrBase.Resources;
using System.Windows.Forms;
using App.MailSettings;
using Dialogs;
using a;
using System.Drawing;
using System.Collections.Generic;

namespace Net2MgrBase.Controller
{
    public class LicenceHandlerCtrl<T> : I_LicenceController<T>, I_Controller where T : AppSettings
    {
        protected T m_settings;
        protected LicenceView m_panel;
        protected I_LicenceControl m_licenceController;

        /// <summary>
        /// Starts as the export_high resource image. The setter below replaces it and pushes the
        /// new image to the panel when one exists.
        /// </summary>
        private System.Drawing.Image m_exportLicenceImg = Net2MgrBase.Properties.Resources.export_high;

        public event IntValueChangeHandler OnLicenceTypeChanged;

        /// <summary>
        /// Reads the panel's current selection, which can differ from the stored settings until
        /// WriteSettings runs.
        /// </summary>
        public LicenceKind LicenceType
        {
            get { return m_panel.GetLicenceType(); }
        }
        public bool MustBeConcealed { get; set; }

        protected static readonly ILog m_logger = LogManager.GetLogger("LicenceHandlerCtrl");

        public System.Drawing.Image ExportLicenceImageHigh
        {
            get
            {
                return m_exportLicenceImg;
            }

            set
            {
                m_exportLicenceImg = value;

                if (m_panel != null)
                    m_panel.SetLicenceImage(value);
            }
        }
        /// <summary>
        /// The panel gets its initial licence type before the event handlers are attached. It is
        /// then placed in baseForm at a fixed offset and anchored on all four sides, so it resizes
        /// with the form.
        /// </summary>
        public LicenceHandlerCtrl(Form baseForm, T settings, I_LicenceControl licenceController, ToolTip tooltip)
        {
            m_settings = settings;
            m_licenceController = licenceController;
            m_panel = new LicenceView(tooltip);

            m_panel.SetLicenceType(m_settings.B());
            m_panel.AddStateChanged(new EventHandler(this.HandleValidation));
            m_panel.AddSelectionChanged(new EventHandler(this.HandleLicenceTypeChange));
            m_panel.FileChosen += this.HandleWriteIdentifierFile;
            m_panel.LicenceImported += this.HandleLicenceFileValidation;

            m_panel.SetLicenceImage(this.m_exportLicenceImg);

            baseForm.Controls.Add(m_panel);
            m_panel.Location = new Point(38, 68);
            m_panel.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right) | AnchorStyles.Top) | AnchorStyles.Left;
            m_panel.Visible = false;

        }

        public void WriteSettings()
        {
            m_settings.A(m_panel.GetLicenceType());
            m_logger.DebugFormat("WriteSettings() -> licenceType: {0}.", m_licenceController.GetLicenceTypeAsString());
        }

        /// <summary>
        /// If Demo is among the listed kinds, the panel is switched to Demo and the Basic,
        /// Professional and Ultimate enable flags are left untouched. Otherwise each of those three
        /// is enabled only when it is listed.
        /// </summary>
        public void Init()
        {
            m_panel.SetLicenceType(m_settings.B());
            m_panel.SetIdentifier(m_settings.a(m_settings.B()));
            m_panel.SetVersionText(m_settings.GetApplicationVersion());
            List<LicenceKind> licenceModeManuals = m_settings.F();
            if (licenceModeManuals.Contains(LicenceKind.Demo))
            {
                this.m_panel.SetLicenceType(LicenceKind.Demo);
            }
            else
            {
                m_panel.SetBasicEnabled(licenceModeManuals.Contains(LicenceKind.Basic));
                m_panel.SetProfessionalEnabled(licenceModeManuals.Contains(LicenceKind.Professional));
                m_panel.SetUltimateEnabled(licenceModeManuals.Contains(LicenceKind.Ultimate));
            }

            // Silent, so opening the page updates the status text but shows no message box.
            CheckValidation(true, false);
        }

        public void Activate()
        {
            m_panel.Visible = true;
            m_logger.Debug("Activated");
        }

        public void DeActivate()
        {
            m_panel.Visible = false;
        }

        public bool IsValid()
        {
            // True, because a not valid licence is still valid because of demo mode
            return true;
        }

        /// <summary>
        /// Only the licence type is compared, so no other panel state counts as a change.
        /// </summary>
        public bool IsChanged()
        {
            bool retVal = m_settings.B() != m_panel.GetLicenceType();
            m_logger.DebugFormat("IsChanged() -> {0}.", retVal);
            return retVal;
        }

        /// <summary>
        /// Settings are written before the check and saved right after it, so the saved type is the
        /// one just checked.
        /// </summary>
        private void HandleValidation(object sender, EventArgs e)
        {
            WriteSettings();
            CheckValidation(false, false);
            m_settings.SaveNow();
        }

        /// <summary>
        /// Shows the outcome to the user, then saves the settings.
        /// </summary>
        private void HandleLicenceFileValidation(object sender, EventArgs e)
        {
            CheckValidation(false, true);
            m_settings.SaveNow();
        }

        private void HandleLicenceTypeChange(object sender, EventArgs e)
        {
            // The identifier shown depends on the newly selected type, so it is refreshed before
            // the type is written and checked.
            m_panel.SetIdentifier(m_settings.a(m_panel.GetLicenceType()));
            WriteSettings();
            CheckValidation(true, false);

            if (OnLicenceTypeChanged != null)
                OnLicenceTypeChanged(this, (int)LicenceType);
        }

        /// <summary>
        /// Status text, the reserved flag and an optional message box all follow from whether the
        /// licence controller reports the panel's type as licensed. silent suppresses only the
        /// message box; logging and panel updates always happen.
        /// </summary>
        private void CheckValidation(bool silent, bool? checkFile = null)
        {
            LicenceKind type = LicenceType;
            string type_sel = m_licenceController.GetLicenceTypeAsString();

            m_logger.DebugFormat("Licence: {0}.", type_sel);

            string txt = "";

            if (m_licenceController.IsLicensed(type))
            {
                string stype = m_licenceController.GetLicenceTypeAsString();
                DateTime? expDate = m_licenceController.GetLicenceExpirationDate();
                // With an expiry date, the text reads type, licenced label, expiry label and the
                // date as yyyy-MM-dd. A licensed type without a date leaves the status text empty.
                if (expDate!=null && expDate.HasValue)
                {
                    txt = string.Format("{0} - {1} {2} {3:yyyy-MM-dd}", 
                        stype.ToString(), 
                        Generic_lang.licenced,
                        Generic_lang.ExpirationDate, 
                        expDate.Value);
                }
                
                if (!silent)
                {
                    
                    FlexibleMessageBox.Show(Generic_lang.appIsLicenced, Generic_lang.mbSuccess, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                m_logger.Debug("Licence is valid.");
                m_panel.SetReservedFlag(true);
            }
            else
            {
                
                txt = Generic_lang.notLicenced;
                if (!silent)
                {
                    FlexibleMessageBox.Show(Generic_lang.notLicenced, Generic_lang.mbWarningMessage, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                m_logger.Debug("Licence is expired.");
                m_panel.SetReservedFlag(false);
            }

            m_panel.SetStatusText(txt);
        }

        /// <summary>
        /// Failures while writing the file are logged with message and stack trace and shown as an
        /// error. Success reports the chosen path.
        /// </summary>
        private void HandleWriteIdentifierFile(string path)
        {
            try
            {
                LicenceFileWriter<T>.A(m_settings, m_panel.GetLicenceType(), path);
                FlexibleMessageBox.Show(Generic_lang.licenceFileWritten + ": " + path, Generic_lang.mbSuccess, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                m_logger.Error("Problem creating licence file: " + ex.Message);
                m_logger.Error("Stacktrace: " + ex.StackTrace);
                FlexibleMessageBox.Show(ex.Message, Generic_lang.mbErrorMessage, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
