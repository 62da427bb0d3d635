using System;
using System.Collections.Generic;
using System.IO;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using a;

namespace Dialogs
{
	/// <summary>
	/// The manager's settings, kept in one settings file. Every instance reads the file again when another one has
	/// written it.
	/// </summary>
	public class AppSettings
	{
		/// <summary>
		/// The settings file; the service reads it too.
		/// </summary>
		public static string SettingsFile { get; set; } = Path.Combine(
			Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
			AppIdentity.CompanyName, AppIdentity.GetApplicationName(), "settings.json");

		/// <summary>
		/// The stored values, as they stand in the file.
		/// </summary>
		public class Values
		{
			/// <summary>
			/// The serializer starts from a new Values and sets only the members the file holds, so
			/// a key missing from the file keeps the default written here.
			/// </summary>
			public string Language = "";
			public LicenceKind LicenceKind = LicenceKind.Unlicensed;
			public bool UseMail;
			public string SmtpHost = "";
			public int SmtpPort = 25;
			public string MailFrom = "";
			public string MailTo = "";
			public string MailServerKind = "smtp";
			public string SmtpUserName = "";
			public string SmtpPassword = "";
			public string TenantId = "";
			public string SubjectPrefix = "";
			public bool MailFiltering;
			public int MailFilterLevel = 7;
			public bool MailReports;
			public int MailReportState = 1;
			public string Net2Address = "";
			public int Net2Port = 8080;
			public int Net2OperatorId;
			public string Net2OperatorName = "";
			public string Net2Password = "";
			public bool Net2AllowSelfSignedCert = true;
			public bool Net2SignedUp;
			public bool ConfiguredSuccessfully;
			public string WebServerPath = "";
			public int WebServerPort;
			public bool ServiceAutostart;
		}

		private Values m_values = new Values();
		/// <summary>
		/// The file text as last read or written by this instance. A file that differs from it
		/// means another instance has saved since, and the values are read again.
		/// </summary>
		private string m_loadedText;
		/// <summary>
		/// Edits made since the last save, in the order they were made. A reload replays them so
		/// they survive; only a successful SaveNow clears them.
		/// </summary>
		private readonly List<Action<Values>> m_pending = new List<Action<Values>>();

		public AppSettings()
		{
			Load();
		}

		/// <summary>
		/// Gives null when there is no file. On an IOException, such as a file held open by a
		/// writer, it returns the text already loaded, so the file counts as unchanged and is not
		/// reloaded.
		/// </summary>
		private string ReadFile()
		{
			try
			{
				return File.Exists(SettingsFile) ? File.ReadAllText(SettingsFile) : null;
			}
			catch (IOException)
			{
				return m_loadedText;
			}
		}

		private void Load()
		{
			m_loadedText = ReadFile();
			try
			{
				// A missing file, a file holding only "null" (which deserializes to null) and
				// unreadable JSON all fall back to the defaults.
				m_values = (m_loadedText == null ? null : new JavaScriptSerializer().Deserialize<Values>(m_loadedText)) ?? new Values();
			}
			catch (Exception)
			{
				m_values = new Values();
			}
			// Pending edits are replayed after every load, including a reload onto defaults.
			m_pending.ForEach(edit => edit(m_values));
		}

		/// <summary>
		/// The values, read again when another instance has saved the file since; this instance's unsaved changes
		/// stay on top of them.
		/// </summary>
		private Values V
		{
			get
			{
				// Every getter reads the whole file and compares it as a string.
				if (ReadFile() != m_loadedText)
				{
					Load();
				}
				return m_values;
			}
		}

		private void Set(Action<Values> edit)
		{
			// The edit is applied to the values as they stand after any reload, then recorded so
			// that a later reload before SaveNow keeps it.
			edit(V);
			m_pending.Add(edit);
		}

		/// <summary>
		/// Writes the settings file; throws <see cref="SettingsSaveException"/> when it cannot be written.
		/// </summary>
		public void SaveNow()
		{
			try
			{
				Directory.CreateDirectory(Path.GetDirectoryName(SettingsFile));
				// The written text becomes the loaded text, so this instance does not take its own
				// save for another instance's.
				m_loadedText = new JavaScriptSerializer().Serialize(V);
				File.WriteAllText(SettingsFile, m_loadedText);
				// Reached only after the write succeeds. On failure the edits stay pending.
				m_pending.Clear();
			}
			catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
			{
				throw new SettingsSaveException(ex.Message, ex);
			}
		}

		// --- application
		public string GetApplicationName() { return AppIdentity.GetApplicationName(); }
		/// <summary>The service's version.</summary>
		public string GetApplicationVersion() { return typeof(AppSettings).Assembly.GetName().Version.ToString(); }
		/// <summary>The company name; the service's log location hangs on it.</summary>
		public string GetCompanyName() { return AppIdentity.CompanyName; }
		public bool ServiceAutostart { get { return V.ServiceAutostart; } set { Set(v => v.ServiceAutostart = value); } }

		// --- language
		public string GetLanguage() { return V.Language; }
		public void SetLanguage(string language) { Set(v => v.Language = language); }
		/// <summary>
		/// Builds a new instance, and so reads the file, on every call.
		/// </summary>
		public static string Language { get { return new AppSettings().GetLanguage(); } }

		// --- licence
		/// <summary>The chosen licence kind.</summary>
		public LicenceKind B() { return V.LicenceKind; }
		public void A(LicenceKind kind) { Set(v => v.LicenceKind = kind); }
		public LicenceKind LicenceType { get { return B(); } }
		/// <summary>
		/// Same value as LicenceType and B().
		/// </summary>
		public LicenceKind InstalledLicenceKind { get { return B(); } }
		/// <summary>What the licence formatter is built from.</summary>
		public LicenceKind A() { return B(); }
		/// <summary>The kinds offered for manual choice.</summary>
		public List<LicenceKind> F() { return new List<LicenceKind> { LicenceKind.Basic, LicenceKind.Professional, LicenceKind.Ultimate }; }
		/// <summary>The system identifier a licence of the given kind is requested with.</summary>
		public string a(LicenceKind kind) { return new LicenceKindFormatter(kind).B() + "-" + (int)kind; }
		/// <summary>The licence file: the program's folder and its file name.</summary>
		public static string W() { return Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), Localization.StringResources.Text45()); }

		// --- mail
		public bool GetUseMail() { return V.UseMail; }
		public void SetUseMail(bool useMail) { Set(v => v.UseMail = useMail); }
		public string GetSmtpHost() { return V.SmtpHost; }
		public void SetSmtpHost(string host) { Set(v => v.SmtpHost = host); }
		public int GetSmtpPort() { return V.SmtpPort; }
		public void SetSmtpPort(int port) { Set(v => v.SmtpPort = port); }
		public string GetMailFrom() { return V.MailFrom; }
		public void SetMailFrom(string from) { Set(v => v.MailFrom = from); }
		public string GetMailTo() { return V.MailTo; }
		public void SetMailTo(string to) { Set(v => v.MailTo = to); }
		public string GetMailServerKind() { return V.MailServerKind; }
		public void SetMailServerKind(string kind) { Set(v => v.MailServerKind = kind); }
		public string GetSmtpUserName() { return V.SmtpUserName; }
		public void SetSmtpUserName(string userName) { Set(v => v.SmtpUserName = userName); }
		public string GetSmtpPassword() { return V.SmtpPassword; }
		public void SetSmtpPassword(string password) { Set(v => v.SmtpPassword = password); }
		public string GetTenantId() { return V.TenantId; }
		public void SetTenantId(string tenantId) { Set(v => v.TenantId = tenantId); }
		public string GetSubjectPrefix() { return V.SubjectPrefix; }
		public void SetSubjectPrefix(string prefix) { Set(v => v.SubjectPrefix = prefix); }
		public bool GetMailFiltering() { return V.MailFiltering; }
		public void SetMailFiltering(bool filtering) { Set(v => v.MailFiltering = filtering); }
		public int GetMailFilterLevel() { return V.MailFilterLevel; }
		public void SetMailFilterLevel(int level) { Set(v => v.MailFilterLevel = level); }
		public bool GetMailReports() { return V.MailReports; }
		public void SetMailReports(bool reports) { Set(v => v.MailReports = reports); }
		public int GetMailReportState() { return V.MailReportState; }
		public void SetMailReportState(int state) { Set(v => v.MailReportState = state); }

		// --- Net2 and web server
		public string GetNet2Address() { return V.Net2Address; }
		public void SetNet2Address(string address) { Set(v => v.Net2Address = address); }
		public int GetNet2Port() { return V.Net2Port; }
		public void SetNet2Port(int port) { Set(v => v.Net2Port = port); }
		public int GetNet2OperatorId() { return V.Net2OperatorId; }
		public void SetNet2OperatorId(int operatorId) { Set(v => v.Net2OperatorId = operatorId); }
		public string GetOperatorName() { return V.Net2OperatorName; }
		public void SetOperatorName(string name) { Set(v => v.Net2OperatorName = name); }
		public string GetNet2Password() { return V.Net2Password; }
		public void SetNet2Password(string password) { Set(v => v.Net2Password = password); }
		public bool AllowSelfSignedCert { get { return V.Net2AllowSelfSignedCert; } set { Set(v => v.Net2AllowSelfSignedCert = value); } }
		/// <summary>Whether the Net2 connection is set up.</summary>
		public bool IsSignedUp() { return V.Net2SignedUp; }
		public void SetSignedUp(bool signedUp) { Set(v => v.Net2SignedUp = signedUp); }
		/// <summary>Whether the settings were saved as configured.</summary>
		public bool IsConfiguredSuccessfully() { return V.ConfiguredSuccessfully; }
		public void WriteConfiguredSuccessfully(bool configured) { Set(v => v.ConfiguredSuccessfully = configured); }
		public string GetWebServerPath() { return V.WebServerPath; }
		public void SetWebServerPath(string path) { Set(v => v.WebServerPath = path); }
		public int GetWebServerPort() { return V.WebServerPort; }
		public void SetWebServerPort(int port) { Set(v => v.WebServerPort = port); }
	}
}
