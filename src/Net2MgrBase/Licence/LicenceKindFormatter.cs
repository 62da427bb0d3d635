using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;
using System.Web.Script.Serialization;
using Net2MgrBase.Resources;

namespace a
{
	/// <summary>
	/// Reads and checks licence files: a JSON object of strings naming the machine, the kind and the expiry date,
	/// signed by the vendor.
	/// </summary>
	public class LicenceKindFormatter
	{
		public const string MachineKey = "machine";
		public const string KindKey = "kind";
		public const string ExpiresKey = "expires";
		public const string SignatureKey = "signature";
		public const string DateFormat = "yyyy-MM-dd";

		private readonly LicenceKind m_kind;

		public LicenceKindFormatter(LicenceKind kind)
		{
			m_kind = kind;
		}

		/// <summary>
		/// This machine's identifier: a hash of its name and its network cards' addresses.
		/// </summary>
		public string B()
		{
			IEnumerable<string> addresses = NetworkInterface.GetAllNetworkInterfaces()
				.Where(ni => ni.NetworkInterfaceType != NetworkInterfaceType.Loopback)
				.Select(ni => ni.GetPhysicalAddress().ToString())
				.Where(mac => mac.Length > 0)
				.OrderBy(mac => mac);
			using (SHA256 sha = SHA256.Create())
			{
				byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName + "|" + string.Join("|", addresses)));
				string hex = BitConverter.ToString(hash, 0, 8).Replace("-", "");
				return string.Join("-", Enumerable.Range(0, 4).Select(g => hex.Substring(g * 4, 4)));
			}
		}

		/// <summary>
		/// The licence file's text, empty when there is none.
		/// </summary>
		public string h(string path)
		{
			return File.Exists(path) ? File.ReadAllText(path) : string.Empty;
		}

		/// <summary>
		/// Whether the licence is signed by the vendor.
		/// </summary>
		public bool A(Dictionary<string, string> licence)
		{
			return licence.ContainsKey(SignatureKey) && LicenceSignature.Verify(licence, licence[SignatureKey]);
		}

		/// <summary>
		/// Whether the licence names a kind, and which.
		/// </summary>
		public bool A(Dictionary<string, string> licence, out string kindText)
		{
			licence.TryGetValue(KindKey, out kindText);
			return !string.IsNullOrWhiteSpace(kindText) && B(kindText) != LicenceKind.Unlicensed;
		}

		/// <summary>
		/// Whether the licence was given for this machine.
		/// </summary>
		public bool a(Dictionary<string, string> licence)
		{
			return licence.TryGetValue(MachineKey, out string machine) && machine == B();
		}

		/// <summary>
		/// Whether the licence has not expired.
		/// </summary>
		public bool B(Dictionary<string, string> licence)
		{
			DateTime? expires = ExpiryOf(licence);
			return expires.HasValue && expires.Value >= DateTime.Today;
		}

		/// <summary>
		/// The kind a licence names, Unlicensed for an unknown one.
		/// </summary>
		public LicenceKind B(string kindText)
		{
			return Enum.TryParse(kindText, true, out LicenceKind kind) && Enum.IsDefined(typeof(LicenceKind), kind) ? kind : LicenceKind.Unlicensed;
		}

		/// <summary>
		/// Whether a licence of the licensed kind covers the chosen kind: a kind covers itself and the kinds below it.
		/// </summary>
		public bool A(LicenceKind licensed, LicenceKind chosen)
		{
			return licensed != LicenceKind.ALL && chosen > LicenceKind.Demo && licensed >= chosen;
		}

		/// <summary>
		/// The kind the licence file names, empty when it names none.
		/// </summary>
		public string i(string path)
		{
			Dictionary<string, string> licence = Read(path);
			return licence != null && A(licence, out string kindText) ? kindText : string.Empty;
		}

		/// <summary>
		/// The licence file's expiry date.
		/// </summary>
		public DateTime? I(string path)
		{
			Dictionary<string, string> licence = Read(path);
			return licence == null ? null : ExpiryOf(licence);
		}

		/// <summary>
		/// The kind's name in the given language.
		/// </summary>
		public string Format(string language)
		{
			CultureInfo culture = string.IsNullOrEmpty(language) ? CultureInfo.InvariantCulture : new CultureInfo(language);
			switch (m_kind)
			{
				case LicenceKind.Unlicensed: return Generic_lang.ResourceManager.GetString("notLicenced", culture);
				case LicenceKind.Basic: return Generic_lang.ResourceManager.GetString("basic", culture);
				case LicenceKind.Professional: return Generic_lang.ResourceManager.GetString("professional", culture);
				case LicenceKind.Ultimate: return Generic_lang.ResourceManager.GetString("ultimate", culture);
				default: return Enum.GetName(typeof(LicenceKind), m_kind);
			}
		}

		private Dictionary<string, string> Read(string path)
		{
			try
			{
				return new JavaScriptSerializer().Deserialize<Dictionary<string, string>>(h(path));
			}
			catch (Exception)
			{
				return null;
			}
		}

		private static DateTime? ExpiryOf(Dictionary<string, string> licence)
		{
			if (licence.TryGetValue(ExpiresKey, out string text)
				&& DateTime.TryParseExact(text, DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime expires))
			{
				return expires;
			}
			return null;
		}
	}

	/// <summary>
	/// Writes the file a licence is requested with.
	/// </summary>
	public static class LicenceFileWriter<T> where T : Dialogs.AppSettings
	{
		public static void A(T settings, LicenceKind kind, string path)
		{
			var request = new Dictionary<string, string>
			{
				{ "application", settings.GetApplicationName() },
				{ "version", settings.GetApplicationVersion() },
				{ LicenceKindFormatter.KindKey, Enum.GetName(typeof(LicenceKind), kind) },
				{ "identifier", settings.a(kind) },
				{ LicenceKindFormatter.MachineKey, new LicenceKindFormatter(kind).B() }
			};
			File.WriteAllText(path, new JavaScriptSerializer().Serialize(request));
		}
	}
}
