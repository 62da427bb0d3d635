using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace a
{
	/// <summary>
	/// Reports the progress of a piece of work in percent.
	/// </summary>
	public delegate void ProgressCallback(int percent);

	/// <summary>
	/// Runs the start-up work: removing the temporary files the manager leaves behind.
	/// </summary>
	public class TaskDispatcher
	{
		/// <summary>
		/// The constructor is public too, so Shared() is not the only instance.
		/// </summary>
		private static readonly TaskDispatcher s_shared = new TaskDispatcher();

		/// <summary>
		/// The temporary files the manager leaves behind (the log page's copy of the log).
		/// </summary>
		public static List<string> LeftoverFiles = new List<string> { Path.Combine(Path.GetTempPath(), "log_copy.log") };

		public static TaskDispatcher Shared()
		{
			return s_shared;
		}

		public void RemoveLeftoverFiles(ProgressCallback progress)
		{
			for (int done = 0; done < LeftoverFiles.Count; done++)
			{
				try
				{
					// File.Delete does not throw for a file that is already gone. Other failures
					// are swallowed so the remaining files still get removed.
					File.Delete(LeftoverFiles[done]);
				}
				catch (Exception)
				{
					// in use: left for the next start
				}
				// Called once per file. Three files give 33, 66, 100. An empty list never calls
				// progress; otherwise progress must not be null.
				progress((done + 1) * 100 / LeftoverFiles.Count);
			}
		}
	}

	/// <summary>
	/// Chooses among offered options.
	/// </summary>
	public static class OptionResolver
	{
		/// <summary>
		/// The language of the current UI culture when it is among those offered, else the fallback.
		/// </summary>
		public static string ChooseLanguage(List<string> languages, string fallback)
		{
			CultureInfo culture = CultureInfo.CurrentUICulture;
			// An exact culture name wins, say "de-CH". After that comes the first entry whose part
			// before the hyphen is the language, say "de". Otherwise the fallback is returned,
			// which may be null.
			return languages.FirstOrDefault(l => l == culture.Name)
				?? languages.FirstOrDefault(l => l.Split('-')[0] == culture.TwoLetterISOLanguageName)
				?? fallback;
		}
	}

	/// <summary>
	/// Where the service writes the path of its log file.
	/// </summary>
	public static class LogPathResolver
	{
		public static string GetLogPathFile(string companyName)
		{
			return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), companyName, "Net2Service", "logpath.txt");
		}
	}
}
