// Stand-in for the IntoAccess web server Net2ApiTsServer.exe and its configuration pipe, another program this
// machine lacks. The web server's place, configuration and state are files under IntoAccessWebServerStub.Folder:
// it is installed when Net2ApiTsServer.exe stands there, it holds the configuration in configuration.json, it runs
// while the file "running" is there, and it listens on the port written in port.txt (8443 without it).
using System;
using System.IO;
using System.Web.Script.Serialization;

namespace Net2MgrBase.WebServerConfiguratorClient
{
	public static class IntoAccessWebServerStub
	{
		/// <summary>Where the stand-in keeps the web server's place, configuration and state.</summary>
		public static string Folder { get; set; } = Path.Combine(Path.GetTempPath(), "Net2ServiceMgr-stubs", "webserver");

		public const string ServerFile = "Net2ApiTsServer.exe";
		public const string ConfigurationFile = "configuration.json";
		public const string RunningFile = "running";
		public const string PortFile = "port.txt";
		public const int DefaultPort = 8443;

		public static string File(string name)
		{
			return Path.Combine(Folder, name);
		}
	}

	/// <summary>
	/// The configuration the web server holds: the settings' Net2 and mail values.
	/// </summary>
	public class PipeParamsContainer
	{
		public string Net2Address = "";
		public int Net2Port;
		public int Net2OperatorId;
		public string Net2Password = "";
		public bool UseMail;
		public string SmtpHost = "";
		public int SmtpPort;
		public string SendMailTo = "";
		public string SendMailFrom = "";
		public string MailProvider = "";
	}

	public class IntoAccessWebServerConfiguratorClient<T> : IDisposable where T : Dialogs.AppSettings
	{
		private readonly T m_settings;
		private bool m_connected;

		public IntoAccessWebServerConfiguratorClient(T settings)
		{
			m_settings = settings;
		}

		public bool IsIntoAccessWebServerInstalled()
		{
			return File.Exists(IntoAccessWebServerStub.File(IntoAccessWebServerStub.ServerFile));
		}

		/// <summary>Connects to the web server's pipe, which is there when the web server is installed.</summary>
		public bool Init()
		{
			m_connected = IsIntoAccessWebServerInstalled();
			return m_connected;
		}

		public bool IsIntoAccessWebServerConfigured()
		{
			return m_connected && File.Exists(IntoAccessWebServerStub.File(IntoAccessWebServerStub.ConfigurationFile));
		}

		public PipeParamsContainer GetIntoAccessWebServerConfigurationOnly()
		{
			if (!IsIntoAccessWebServerConfigured())
			{
				return null;
			}
			return new JavaScriptSerializer().Deserialize<PipeParamsContainer>(File.ReadAllText(IntoAccessWebServerStub.File(IntoAccessWebServerStub.ConfigurationFile)));
		}

		public bool SendConfigurationToIntoAccessWebServer()
		{
			if (!m_connected)
			{
				return false;
			}
			PipeParamsContainer configuration = new PipeParamsContainer
			{
				Net2Address = m_settings.GetNet2Address(),
				Net2Port = m_settings.GetNet2Port(),
				Net2OperatorId = m_settings.GetNet2OperatorId(),
				Net2Password = m_settings.GetNet2Password(),
				UseMail = m_settings.GetUseMail(),
				SmtpHost = m_settings.GetSmtpHost(),
				SmtpPort = m_settings.GetSmtpPort(),
				SendMailTo = m_settings.GetMailTo(),
				SendMailFrom = m_settings.GetMailFrom(),
				MailProvider = m_settings.GetMailServerKind()
			};
			File.WriteAllText(IntoAccessWebServerStub.File(IntoAccessWebServerStub.ConfigurationFile), new JavaScriptSerializer().Serialize(configuration));
			return true;
		}

		/// <summary>
		/// Copies the configuration the web server holds into the settings and saves them, so that the wizard and
		/// the service see them.
		/// </summary>
		public bool GetIntoAccessWebServerConfiguration()
		{
			PipeParamsContainer configuration = GetIntoAccessWebServerConfigurationOnly();
			if (configuration == null)
			{
				return false;
			}
			m_settings.SetNet2Address(configuration.Net2Address);
			m_settings.SetNet2Port(configuration.Net2Port);
			m_settings.SetNet2OperatorId(configuration.Net2OperatorId);
			m_settings.SetNet2Password(configuration.Net2Password);
			m_settings.SetUseMail(configuration.UseMail);
			m_settings.SetSmtpHost(configuration.SmtpHost);
			m_settings.SetSmtpPort(configuration.SmtpPort);
			m_settings.SetMailTo(configuration.SendMailTo);
			m_settings.SetMailFrom(configuration.SendMailFrom);
			m_settings.SetMailServerKind(configuration.MailProvider);
			m_settings.SaveNow();
			return true;
		}

		public void CheckIntoAccessWebServerLocationAndPort()
		{
			string portFile = IntoAccessWebServerStub.File(IntoAccessWebServerStub.PortFile);
			m_settings.SetWebServerPath(Path.GetFullPath(IntoAccessWebServerStub.File(IntoAccessWebServerStub.ServerFile)));
			m_settings.SetWebServerPort(File.Exists(portFile) ? int.Parse(File.ReadAllText(portFile).Trim()) : IntoAccessWebServerStub.DefaultPort);
		}

		public bool RestartIntoAccessWebServer()
		{
			if (!m_connected)
			{
				return false;
			}
			File.WriteAllText(IntoAccessWebServerStub.File(IntoAccessWebServerStub.RunningFile), DateTime.Now.ToString("o"));
			return true;
		}

		public bool CanCloseWebServer()
		{
			return m_connected && File.Exists(IntoAccessWebServerStub.File(IntoAccessWebServerStub.RunningFile));
		}

		public void StopIntoAccessWebServer()
		{
			File.Delete(IntoAccessWebServerStub.File(IntoAccessWebServerStub.RunningFile));
		}

		/// <summary>Closes the pipe.</summary>
		public void Dispose()
		{
			m_connected = false;
		}
	}
}
