using System;
using System.Windows.Forms;
using App.MailSettings;
using log4net;
using Localization;
using Net2Base;
using Net2MgrBase.Resources;

namespace Net2MgrBase.Controller
{
	/// <summary>
	/// Controller for the Net2 connection panel: connects to the Net2 server and signs the operator up.
	/// </summary>
	public class Net2ConnectionCtrl<T> : I_Controller where T : Dialogs.AppSettings
	{
		private Net2Api m_net2;
		private T m_settings;
		private ConnectionSettingsControl m_panel;
		/// <summary>The operator id of the last sign-up.</summary>
		private int m_operatorId;
		/// <summary>The panel's values the operator signed up with; null when not signed up.</summary>
		private string m_signedUpWith;

		/// <summary>The lowest Net2 server version accepted, {major, minor}; null for any.</summary>
		public int[] MinimalNet2Version { get; set; }
		public event BoolValueChangeHandler OnValidityChanged;
		public event BoolValueChangeHandler OnActivityStartStop;
		public event CheckValueHandler OnCheckOperator;
		public bool MustBeConcealed { get; set; }

		protected static readonly ILog m_logger = LogManager.GetLogger("Net2ConnectionCtrl");

		public Net2ConnectionCtrl(Net2Api net2, Form baseForm, T settings, ToolTip tooltip)
		{
			m_net2 = net2;
			m_settings = settings;
			m_panel = new ConnectionSettingsControl(tooltip);
			m_panel.DisconnectedImage = Net2MgrBase.Properties.Resources.Disconnected;
			m_panel.ConnectingImage = Net2MgrBase.Properties.Resources.Disconnected;
			m_panel.ConnectedImage = Net2MgrBase.Properties.Resources.Connected;
			m_panel.ErrorImage = Net2MgrBase.Properties.Resources.Error;
			m_panel.AddConnectRequested(HandleConnectRequested);
			m_panel.AddAuthenticateRequested(HandleAuthenticateRequested);
			m_panel.AddCredentialsChanged(HandleCredentialsChanged);
			m_panel.AddPasswordFocusLost(HandlePasswordFocusLost);

			baseForm.Controls.Add(m_panel);
			m_panel.Location = new System.Drawing.Point(38, 68);
			m_panel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right) | AnchorStyles.Top | AnchorStyles.Left;
			m_panel.Visible = false;
		}

		public void Init()
		{
			m_panel.Host = m_settings.GetNet2Address();
			m_panel.AllowSelfSignedCert = m_settings.AllowSelfSignedCert;
			m_panel.UserName = m_settings.GetOperatorName();
			m_panel.Password = m_settings.GetNet2Password();
			m_operatorId = m_settings.GetNet2OperatorId();
			// A stored sign-up is trusted without connecting or signing in again. The snapshot is
			// taken from the loaded values, so IsValid() is true until a field is edited.
			if (m_settings.IsSignedUp())
			{
				m_signedUpWith = PanelValues();
				m_panel.SetConnectedState();
				m_panel.StatusMessage = Generic_lang.net2SignupSuccessful;
			}
			else
			{
				m_panel.SetDisconnectedState();
			}
		}

		/// <summary>
		/// Snapshot of every panel value a sign-up depends on, joined by newlines. Example: host
		/// "srv", self-signed allowed, user "op", password "pw" gives "srv\nTrue\nop\npw".
		/// </summary>
		private string PanelValues()
		{
			return string.Join("\n", m_panel.Host, m_panel.AllowSelfSignedCert, m_panel.UserName, m_panel.Password);
		}

		/// <summary>
		/// Takes the snapshot at call time. Validity is reported unless the controller was signed
		/// out before and stays signed out, so repeated sign-outs raise no event.
		/// </summary>
		private void SetSignedUp(bool signedUp)
		{
			bool wasSignedUp = m_signedUpWith != null;
			m_signedUpWith = signedUp ? PanelValues() : null;
			if (wasSignedUp || signedUp)
			{
				OnValidityChanged?.Invoke(this, IsValid());
			}
		}

		private void HandleConnectRequested(object sender, EventArgs e)
		{
			// Any connect attempt drops the previous sign-up, so the panel cannot stay valid for a
			// connection that has not been signed into.
			SetSignedUp(false);
			if (string.IsNullOrWhiteSpace(m_panel.Host))
			{
				m_panel.StatusMessage = Generic_lang.net2HostNotEmpty;
				return;
			}
			m_panel.SetConnectingState();
			OnActivityStartStop?.Invoke(this, true);
			try
			{
				// The host is trimmed only for the call; the panel and the snapshot keep the
				// untrimmed text. The port comes from the settings, not the panel.
				Version version = m_net2.Connect(m_panel.Host.Trim(), m_settings.GetNet2Port(), m_panel.AllowSelfSignedCert);
				m_logger.DebugFormat("Connected to Net2 host {0}, server version {1}.", m_panel.Host, version);
				if (IsCompatible(version))
				{
					m_panel.SetConnectedState();
					m_panel.StatusMessage = "";
				}
				else
				{
					// An incompatible server is not left connected.
					m_net2.Disconnect();
					m_panel.SetDisconnectedState();
					m_panel.SetErrorState();
					m_panel.StatusMessage = Generic_lang.incompatibleNet2;
				}
			}
			catch (Exception ex)
			{
				m_logger.Warn("Connecting to Net2 failed.", ex);
				m_panel.SetDisconnectedState();
				m_panel.SetErrorState();
				m_panel.StatusMessage = Generic_lang.netConnectionFailedWithMess + StringResources.Text75() + ex.Message;
			}
			finally
			{
				// Every start event is paired with a stop, even after an exception. The empty-host
				// return above happens before the start, so it needs no stop.
				OnActivityStartStop?.Invoke(this, false);
			}
		}

		/// <summary>
		/// Compares part by part up to the shorter length, and the first differing part decides.
		/// With a minimum of {5, 2}: 5.1 is rejected, while 5.2.0 and 6.0 are accepted. Undefined
		/// Build and Revision are -1, so a minimum with three or four parts rejects a two-part
		/// version.
		/// </summary>
		private bool IsCompatible(Version version)
		{
			if (MinimalNet2Version == null)
			{
				return true;
			}
			int[] parts = { version.Major, version.Minor, version.Build, version.Revision };
			for (int p = 0; p < MinimalNet2Version.Length && p < parts.Length; p++)
			{
				if (parts[p] != MinimalNet2Version[p])
				{
					return parts[p] > MinimalNet2Version[p];
				}
			}
			return true;
		}

		/// <summary>
		/// Without an OnCheckOperator handler, any operator the server returns is accepted.
		/// m_operatorId changes only on success.
		/// </summary>
		private void HandleAuthenticateRequested(object sender, EventArgs e)
		{
			bool signedUp = false;
			OnActivityStartStop?.Invoke(this, true);
			try
			{
				Net2Api.Operator op = m_net2.SignIn(m_panel.UserName, m_panel.Password);
				if (op == null)
				{
					m_panel.StatusMessage = Generic_lang.signupNet2Failed;
				}
				else if (OnCheckOperator != null && !OnCheckOperator(this, op.Level))
				{
					m_panel.StatusMessage = Generic_lang.insufficientOperatorRights;
				}
				else
				{
					m_operatorId = op.Id;
					signedUp = true;
					m_panel.StatusMessage = Generic_lang.net2SignupSuccessful;
				}
			}
			catch (Exception ex)
			{
				m_logger.Warn("Signing up to Net2 failed.", ex);
				m_panel.StatusMessage = Generic_lang.signupFailed + StringResources.Text75() + ex.Message;
			}
			finally
			{
				OnActivityStartStop?.Invoke(this, false);
			}
			m_logger.DebugFormat("Sign-up of operator '{0}': {1}.", m_panel.UserName, signedUp);
			// Runs after the stop event, so validity listeners see the activity already finished.
			SetSignedUp(signedUp);
		}

		/// <summary>
		/// A changed host, user or certificate option forces a new connect and sign-up.
		/// </summary>
		private void HandleCredentialsChanged(object sender, EventArgs e)
		{
			m_net2.Disconnect();
			m_panel.SetDisconnectedState();
			m_panel.StatusMessage = "";
			SetSignedUp(false);
		}

		/// <summary>
		/// Only the sign-up is dropped here; the connection is kept.
		/// </summary>
		private void HandlePasswordFocusLost(object sender, EventArgs e)
		{
			m_panel.StatusMessage = "";
			SetSignedUp(false);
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

		/// <summary>
		/// Valid only while the panel matches the sign-up snapshot. Editing a field and then
		/// restoring it makes the panel valid again without signing in.
		/// </summary>
		public bool IsValid()
		{
			return m_signedUpWith == PanelValues();
		}

		public bool IsChanged()
		{
			// Besides the fields, a new operator id or a sign-up that has become stale also counts
			// as a change.
			bool retVal = m_panel.Host != m_settings.GetNet2Address() ||
						  m_panel.AllowSelfSignedCert != m_settings.AllowSelfSignedCert ||
						  m_panel.UserName != m_settings.GetOperatorName() ||
						  m_panel.Password != m_settings.GetNet2Password() ||
						  m_operatorId != m_settings.GetNet2OperatorId() ||
						  IsValid() != m_settings.IsSignedUp();
			m_logger.DebugFormat("IsChanged() -> {0}.", retVal);
			return retVal;
		}

		public void WriteSettings()
		{
			m_settings.SetNet2Address(m_panel.Host);
			m_settings.AllowSelfSignedCert = m_panel.AllowSelfSignedCert;
			m_settings.SetNet2OperatorId(m_operatorId);
			m_settings.SetOperatorName(m_panel.UserName);
			m_settings.SetNet2Password(m_panel.Password);
			// A sign-up is stored only if the panel still matches it.
			m_settings.SetSignedUp(IsValid());
			m_logger.DebugFormat("WriteSettings() signed up: {0}.", IsValid());
		}
	}
}
