/*
 * Backs a read-only log viewer page. When the panel's refresh event fires, it finds a pointer file
 * through LogPathResolver for the company name and reads the real log path from it. It then copies
 * that log to a fixed temp file and shows the last 500 lines. Any failure along the way is shown
 * in a warning box. The page has no settings of its own, so WriteSettings and Init do nothing,
 * IsValid is always true and IsChanged always false.
 */
using System.Windows.Forms;
using Net2MgrBase.Resources;
using System.IO;
using System;
using log4net;
using Net2Base.Generic;
using App.MailSettings;

namespace Net2MgrBase.Controller
{
    public class LogSettingsCtrl<T> : I_Controller where T : Dialogs.AppSettings
    {
        private T m_settings;
        private LogPanel m_panel;
        public bool MustBeConcealed { get; set; }

        protected static readonly ILog m_logger = LogManager.GetLogger("LogSettingsCtrl");

        public LogSettingsCtrl(Form baseForm, T settings, ToolTip tooltip)
        {
            m_settings = settings;
            m_panel = new LogPanel(tooltip);

            m_panel.AddRefreshed(this.OnShowLogClicked);

            baseForm.Controls.Add(m_panel);
            m_panel.Location = new System.Drawing.Point(38, 68);
            m_panel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right) | AnchorStyles.Top | AnchorStyles.Left;
            m_panel.Visible = false;
        }

        private void OnShowLogClicked(object sender, EventArgs e)
        {
            try
            {
                string fileName = GetLogFileName();

                string tempFile = Path.Combine(Path.GetTempPath(), "log_copy.log");

                // The viewer reads a copy, not the live log. Overwrite is true, so each refresh
                // replaces the previous log_copy.log.
                File.Copy(fileName, tempFile, true);

                m_panel.LogText(LogFileReader.ReadLastLines(tempFile, 500));

                m_logger.Debug("Log file viewed.");
            }
            catch (Exception ex)
            {
                FlexibleMessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Subclasses can override this to resolve the log by another company name or route.
        /// </summary>
        protected virtual string GetLogFileName() {
            return GetLogFileName(this.m_settings.GetCompanyName());
        }

        /// <summary>
        /// Works in two steps: the resolver's file is not the log itself, and its trimmed text
        /// holds the log's path. A missing pointer file, an unreadable one, or a path that names no
        /// existing file each raise an exception with its own message.
        /// </summary>
        protected string GetLogFileName(string companyName)
        {
            string filePath = a.LogPathResolver.GetLogPathFile(companyName);
            FileInfo finfo = new FileInfo(filePath);

            if (!finfo.Exists) throw new Exception(Generic_lang.logNotFound);

            string result = "";
            try
            {
                result = File.ReadAllText(filePath).Trim();
            }
            catch
            {
                throw new Exception("Failed to determine log file location");
            }

            if (!File.Exists(result)) {
                throw new Exception("Unexpectedly failed to locate the log file");
            }

            return result;
        }

        public void WriteSettings()
        {
            // Nothing to do here
        }

        public void Init()
        {
            // Nothing to do here
        }

        public void Activate()
        {
            m_panel.Visible = true;
            m_logger.Debug("Activated.");
        }

        public void DeActivate()
        {
            m_panel.Visible = false;
        }

        public bool IsValid()
        {
            return true;
        }

        public bool IsChanged()
        {
            return false;
        }
    }
}
