// SKELETON: stand-in for the IntoAccess web server and its pipe, to be written
using System;
using System.IO;

namespace Net2MgrBase.WebServerConfiguratorClient
{
	public static class IntoAccessWebServerStub
	{
		/// <summary>Where the stand-in keeps the web server's place, configuration and state.</summary>
		public static string Folder { get; set; } = Path.Combine(Path.GetTempPath(), "Net2ServiceMgr-stubs", "webserver");
	}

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
		public IntoAccessWebServerConfiguratorClient(T settings) { }
		public bool IsIntoAccessWebServerInstalled() { return false; }
		public PipeParamsContainer GetIntoAccessWebServerConfigurationOnly() { return null; }
		public bool Init() { return false; }
		public bool CanCloseWebServer() { return false; }
		public void StopIntoAccessWebServer() { }
		public void CheckIntoAccessWebServerLocationAndPort() { }
		public bool IsIntoAccessWebServerConfigured() { return false; }
		public bool SendConfigurationToIntoAccessWebServer() { return false; }
		public bool RestartIntoAccessWebServer() { return false; }
		public bool GetIntoAccessWebServerConfiguration() { return false; }
		public void Dispose() { }
	}
}
