// Stand-in for the Windows service control manager and the managed Net2 service, which this machine lacks
// (Mono's ServiceController throws NotImplementedException). It keeps the service's state in a file that every
// process of the program sees: installed, running, disabled. No file means installed and stopped.
using System;
using System.IO;
using System.Web.Script.Serialization;

namespace a
{
	public static class ServiceManager
	{
		/// <summary>Where the state is kept.</summary>
		public static string StateFile { get; set; } = Path.Combine(Path.GetTempPath(), "Net2ServiceMgr-stubs", "service.json");

		public class State
		{
			public bool Installed = true;
			public bool Running;
			public bool Disabled;
		}

		public static State Read()
		{
			return File.Exists(StateFile) ? new JavaScriptSerializer().Deserialize<State>(File.ReadAllText(StateFile)) : new State();
		}

		public static void Write(State state)
		{
			Directory.CreateDirectory(Path.GetDirectoryName(StateFile));
			File.WriteAllText(StateFile, new JavaScriptSerializer().Serialize(state));
		}

		/// <summary>Whether the service is installed.</summary>
		public static bool IsInstalled() { return Read().Installed; }

		/// <summary>Whether the service is running.</summary>
		public static bool IsRunning() { State state = Read(); return state.Installed && state.Running; }

		/// <summary>Whether the service's start is disabled.</summary>
		public static bool IsDisabled() { return Read().Disabled; }

		/// <summary>Starts the service, waiting at most the given seconds.</summary>
		public static void Start(int seconds)
		{
			State state = Read();
			if (!state.Installed || state.Disabled)
			{
				throw new InvalidOperationException(string.Format("Cannot start service {0}: it is {1}.", Dialogs.AppIdentity.GetApplicationName(), state.Installed ? "disabled" : "not installed"));
			}
			state.Running = true;
			Write(state);
		}

		/// <summary>Stops the service, waiting at most the given seconds.</summary>
		public static void Stop(int seconds)
		{
			State state = Read();
			if (!state.Installed)
			{
				throw new InvalidOperationException(string.Format("Cannot stop service {0}: it is not installed.", Dialogs.AppIdentity.GetApplicationName()));
			}
			state.Running = false;
			Write(state);
		}
	}
}
