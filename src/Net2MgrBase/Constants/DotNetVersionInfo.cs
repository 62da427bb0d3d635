using Microsoft.Win32;

namespace Net2MgrBase.Constants
{
	/// <summary>
	/// The installed .NET Framework 4.x, read as Microsoft documents it: the Release value of the registry key
	/// SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full.
	/// </summary>
	public static class DotNetVersionInfo
	{
		/// <summary>
		/// Release numbers in ascending order. GetDotNetFrameworkVersion keeps the last one
		/// reached, so the order must stay ascending.
		/// </summary>
		public enum DotNetFrameworkTypes
		{
			Net45 = 378389,
			Net451 = 378675,
			Net452 = 379893,
			Net46 = 393295,
			Net461 = 394254,
			Net462 = 394802,
			Net47 = 460798,
			Net471 = 461308,
			Net472 = 461808,
			Net48 = 528040,
			Net481 = 533320
		}

		private const string SubKey = @"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full\";

		private static int GetRelease()
		{
			using (RegistryKey key = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey(SubKey))
			{
				// A missing key or a non-integer value yields 0, which is below every listed
				// release.
				return key?.GetValue("Release") is int release ? release : 0;
			}
		}

		public static string GetDotNetFrameworkVersion()
		{
			int release = GetRelease();
			string version = "No 4.5 or later version detected";
			foreach (DotNetFrameworkTypes type in System.Enum.GetValues(typeof(DotNetFrameworkTypes)))
			{
				if (release >= (int)type)
				{
					// Puts dots between the characters of the name, so Net472 becomes "4.7.2".
					// This holds only while every version part is a single digit.
					version = string.Join(".", type.ToString().Replace("Net", "").ToCharArray());
				}
			}
			return version;
		}

		public static bool IsMinimumDotNetFrameworkInstalled(DotNetFrameworkTypes minimum)
		{
			return GetRelease() >= (int)minimum;
		}
	}
}
