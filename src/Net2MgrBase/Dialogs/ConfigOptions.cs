using System;

namespace Dialogs
{
	/// <summary>
	/// The options object of the wizard; a manager's options type derives from it.
	/// </summary>
	public class ConfigOptions : IDisposable
	{
		/// <summary>
		/// The Net2 password's maximum length.
		/// </summary>
		public static int MaxPasswordLength = 50;

		/// <summary>
		/// Empty and virtual: a derived options type overrides it to release what it holds.
		/// </summary>
		public virtual void Dispose()
		{
		}
	}

	/// <summary>
	/// Thrown when the settings cannot be written.
	/// </summary>
	public class SettingsSaveException : Exception
	{
		public SettingsSaveException(string message, Exception inner) : base(message, inner)
		{
		}
	}

	/// <summary>
	/// The managed service's names.
	/// </summary>
	public static class AppIdentity
	{
		/// <summary>
		/// These name the folder of the settings file. LogPathResolver spells "Net2Service" out
		/// itself, so the two must stay equal.
		/// </summary>
		public const string CompanyName = "IntoAccess";

		public static string GetApplicationName() { return "Net2Service"; }

		/// <summary>The service's friendly name.</summary>
		public static string GetFriendlyName() { return "IntoAccess Net2 Service"; }
	}
}
