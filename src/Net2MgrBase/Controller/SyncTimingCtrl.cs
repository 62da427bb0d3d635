/*
 * Edits the synchronisation timing, either a repeating interval or a list of fixed times of day,
 * plus a time zone, through a hidden panel on the host form. Init loads the panel and caches the
 * current validity in m_valid, so HandleSomeChanged raises OnValidityChanged only when validity
 * actually flips. The time zone selection is applied in Activate, after the Timezones setter has
 * filled the panel's list. The stored UseFixedInterval flag is the inverse of the panel's interval
 * choice, and both IsChanged and WriteSettings invert it accordingly.
 */
using A;
using App.MailSettings;
using Dialogs;
using Net2Base.DAO;
using Net2MgrBase.Properties;
using Net2MgrBase.Resources;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Net2MgrBase.Controller
{
    public class SyncTimingCtrl : I_Controller
    {
        private static readonly log4net.ILog m_logger = log4net.LogManager.GetLogger("SyncTimingController");

        private SyncTimingSettings m_settings;
        private SyncSettingsControl m_panel;
        private bool m_valid;

        public List<ComboOption> Timezones { set { m_panel.SetTimezones(value); } }
        public event BoolValueChangeHandler OnValidityChanged;

        public bool MustBeConcealed { get; set; }

        public SyncTimingCtrl(System.Windows.Forms.Form baseForm, SyncTimingSettings settings, ToolTip tooltip)
        {
            m_settings = settings;
            m_panel = new SyncSettingsControl(tooltip);
            m_panel.AddChangedHandler(this.HandleSomeChanged);
            baseForm.Controls.Add(m_panel);
            m_panel.Location = new System.Drawing.Point(38, 68);
            m_panel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            m_panel.Visible = false;
        }

        public void Init()
        {
            //Timezones are set later, for now there is only the Local one, before that, do nothing but...
            m_panel.SetSyncInterval(m_settings.SyncInterval);
            m_panel.SetTimes(m_settings.SyncFixedTimes);
            m_panel.SetUsesInterval(!m_settings.UseFixedInterval);
            //...set the valid state so we won't have false "valid changed" events later.
            m_valid = IsValid();
        }

        public void Activate()
        {
            m_panel.SetTimezoneId(m_settings.SyncTimezoneId);
            m_panel.Visible = true;
            m_logger.Debug("Activated.");
        }

        public void DeActivate()
        {
            m_panel.Visible = false;
        }

        /// <summary>
        /// Interval mode is always valid; fixed-times mode needs at least one time in the panel's
        /// list.
        /// </summary>
        public bool IsValid()
        {
            bool valid;
            if (m_panel.UsesInterval())
            {
                valid = true;
            }
            else
            {
                valid = m_panel.GetTimes().Count > 0;
            }
            m_logger.DebugFormat("Valid: {0}.", valid);
            return valid;
        }

        public bool IsChanged()
        {
            // UseFixedInterval is stored inverted, so equal values here mean the mode was
            // switched. For example, a stored false (interval mode) with the panel still in
            // interval mode gives false == true, which reports no change.
            bool changed = m_settings.SyncInterval != m_panel.GetSyncInterval()
                || m_settings.UseFixedInterval == m_panel.UsesInterval()
                || FixedTimesChanged(m_settings.SyncFixedTimes, m_panel.GetTimes())
                || TimeZoneChanged(m_settings.SyncTimezoneId, m_panel.GetTimezoneId());
            m_logger.DebugFormat("IsChanged(): {0}.", changed);
            return changed;
        }

        public void WriteSettings()
        {
            m_settings.SyncInterval = m_panel.GetSyncInterval();
            m_settings.SyncFixedTimes = m_panel.GetTimes();
            bool useIntervall = m_panel.UsesInterval();
            // Stored inverted: choosing interval mode writes false.
            m_settings.UseFixedInterval = !useIntervall;
            m_settings.SyncTimezoneId = m_panel.GetTimezoneId();
            m_logger.DebugFormat("WriteSettings(): useFixedInterval: {0}, Sync interval: {1}, sync timezone: {2}.", useIntervall, m_settings.SyncInterval, m_settings.SyncTimezoneId);
        }

        public void HandleSomeChanged(object sender, EventArgs e)
        {
            bool previousValid = m_valid;
            m_valid = IsValid();
            if (previousValid != m_valid)
                OnValidityChanged?.Invoke(this, m_valid);
        }

        /// <summary>
        /// The comparison ignores order. Different counts mean a change; otherwise both lists are
        /// sorted in place and compared item by item. For example, stored times 08:00 and 12:00
        /// against panel times 12:00 and 08:00 sort to the same list and report no change. Because
        /// the sort happens in place, both lists passed in stay reordered afterwards, including the
        /// stored settings list.
        /// </summary>
        private bool FixedTimesChanged(List<Time> lstOrgHM, List<Time> lstNewHM)
        {
            if (lstNewHM.Count != lstOrgHM.Count)
                return true;

            lstOrgHM.Sort((x, y) => x.CompareTo(y));
            lstNewHM.Sort((x, y) => x.CompareTo(y));
            //The lists are now sorted so that if there are changes, the compare loop will run into the change at first missmatch.
            for (int i = 0; i < lstOrgHM.Count; i++)
            {
                if (lstNewHM[i].CompareTo(lstOrgHM[i]) != 0)
                    return true;
            }
            return false;
        }

        private bool TimeZoneChanged(int settingsTimezoneId, int selectedTimezoneId)
        {
            return !(settingsTimezoneId == selectedTimezoneId);
        }
    }
}
