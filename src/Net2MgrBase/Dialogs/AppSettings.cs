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
	/// written it, unless it holds unsaved changes itself.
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
		private DateTime m_loadedStamp = DateTime.MinValue;
		private bool m_dirty;

		public AppSettings()
		{
			Load();
		}

		private void Load()
		{
			m_values = new Values();
			m_loadedStamp = DateTime.MinValue;
			if (File.Exists(SettingsFile))
			{
				m_loadedStamp = File.GetLastWriteTimeUtc(SettingsFile);
				try
				{
					m_values = new JavaScriptSerializer().Deserialize<Values>(File.ReadAllText(SettingsFile)) ?? new Values();
				}
				catch (Exception)
				{
					m_values = new Values();
				}
			}
			m_dirty = false;
		}

		/// <summary>
		/// The values, read again when another instance has saved the file since.
		/// </summary>
		private Values V
		{
			get
			{
				if (!m_dirty && File.Exists(SettingsFile) && File.GetLastWriteTimeUtc(SettingsFile) != m_loadedStamp)
				{
					Load();
				}
				return m_values;
			}
		}

		private Values Change()
		{
			Values values = V;
			m_dirty = true;
			return values;
		}

		/// <summary>
		/// Writes the settings file; throws <see cref="SettingsSaveException"/> when it cannot be written.
		/// </summary>
		public void SaveNow()
		{
			try
			{
				Directory.CreateDirectory(Path.GetDirectoryName(SettingsFile));
				File.WriteAllText(SettingsFile, new JavaScriptSerializer().Serialize(m_values));
				m_loadedStamp = File.GetLastWriteTimeUtc(SettingsFile);
				m_dirty = false;
			}
			catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
			{
				throw new SettingsSaveException(ex.Message, ex);
			}
		}

		/// <summary>
		/// Saves the settings.
		/// </summary>
		public void X()
		{
			SaveNow();
		}

		// --- application
		public string GetApplicationName() { return AppIdentity.GetApplicationName(); }
		public string GetApplicationVersion() { return e(); }
		/// <summary>The service's version.</summary>
		public string e() { return typeof(AppSettings).Assembly.GetName().Version.ToString(); }
		/// <summary>The company name; the service's log location hangs on it.</summary>
		public string d() { return AppIdentity.CompanyName; }
		public bool ServiceAutostart { get { return V.ServiceAutostart; } set { Change().ServiceAutostart = value; } }

		// --- language
		public string D() { return V.Language; }
		public void A(string language) { Change().Language = language; }
		public static string Language { get { return new AppSettings().D(); } }

		// --- licence
		/// <summary>The chosen licence kind.</summary>
		public LicenceKind B() { return V.LicenceKind; }
		public void A(LicenceKind kind) { Change().LicenceKind = kind; }
		public LicenceKind LicenceType { get { return B(); } }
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
		public bool G() { return V.UseMail; }
		public void B(bool useMail) { Change().UseMail = useMail; }
		public string i() { return V.SmtpHost; }
		public void B(string host) { Change().SmtpHost = host; }
		public int L() { return V.SmtpPort; }
		public void C(int port) { Change().SmtpPort = port; }
		public string J() { return V.MailFrom; }
		public void b(string from) { Change().MailFrom = from; }
		public string j() { return V.MailTo; }
		public void C(string to) { Change().MailTo = to; }
		public string E() { return V.MailServerKind; }
		public void a(string kind) { Change().MailServerKind = kind; }
		public string p() { return V.SmtpUserName; }
		public void f(string userName) { Change().SmtpUserName = userName; }
		public string P() { return V.SmtpPassword; }
		public void F(string password) { Change().SmtpPassword = password; }
		public string K() { return V.TenantId; }
		public void c(string tenantId) { Change().TenantId = tenantId; }
		public string k() { return V.SubjectPrefix; }
		public void D(string prefix) { Change().SubjectPrefix = prefix; }
		public bool g() { return V.MailFiltering; }
		public void b(bool filtering) { Change().MailFiltering = filtering; }
		public int h() { return V.MailFilterLevel; }
		public void B(int level) { Change().MailFilterLevel = level; }
		public bool H() { return V.MailReports; }
		public void C(bool reports) { Change().MailReports = reports; }
		public int I() { return V.MailReportState; }
		public void b(int state) { Change().MailReportState = state; }

		// --- Net2 and web server
		public string M() { return V.Net2Address; }
		public void M(string address) { Change().Net2Address = address; }
		public int N() { return V.Net2Port; }
		public void N(int port) { Change().Net2Port = port; }
		public int n() { return V.Net2OperatorId; }
		public void n(int operatorId) { Change().Net2OperatorId = operatorId; }
		public string GetOperatorName() { return V.Net2OperatorName; }
		public void SetOperatorName(string name) { Change().Net2OperatorName = name; }
		public string o() { return V.Net2Password; }
		public void o(string password) { Change().Net2Password = password; }
		public bool AllowSelfSignedCert { get { return V.Net2AllowSelfSignedCert; } set { Change().Net2AllowSelfSignedCert = value; } }
		public bool IsSignedUp() { return V.Net2SignedUp; }
		public void SetSignedUp(bool signedUp) { Change().Net2SignedUp = signedUp; }
		/// <summary>Whether the Net2 connection is set up.</summary>
		public bool r() { return IsSignedUp(); }
		/// <summary>Whether the settings were saved as configured.</summary>
		public bool R() { return V.ConfiguredSuccessfully; }
		public void WriteConfiguredSuccessfully(bool configured) { Change().ConfiguredSuccessfully = configured; }
		public string u() { return V.WebServerPath; }
		public void u(string path) { Change().WebServerPath = path; }
		public int v() { return V.WebServerPort; }
		public void v(int port) { Change().WebServerPort = port; }
	}
}
