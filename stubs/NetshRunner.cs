// Stand-in for netsh's URL reservations (http add/delete urlacl), which are Windows': it keeps the reserved
// addresses in a file and answers with netsh's exit status, non-zero where netsh fails (adding a reservation
// that exists, deleting one that does not).
using System.IO;
using System.Linq;

namespace NetworkUtils
{
	public static class NetshRunner
	{
		/// <summary>Where the reservations are kept.</summary>
		public static string ReservationsFile { get; set; } = Path.Combine(Path.GetTempPath(), "Net2ServiceMgr-stubs", "urlacl.txt");

		public static string[] Reservations()
		{
			return File.Exists(ReservationsFile) ? File.ReadAllLines(ReservationsFile) : new string[0];
		}

		public static int AddUrlAcl(string address)
		{
			if (string.IsNullOrWhiteSpace(address) || Reservations().Contains(address))
			{
				return 1;
			}
			Directory.CreateDirectory(Path.GetDirectoryName(ReservationsFile));
			File.AppendAllLines(ReservationsFile, new[] { address });
			return 0;
		}

		public static int DeleteAclWcf(string address)
		{
			string[] reservations = Reservations();
			if (!reservations.Contains(address))
			{
				return 1;
			}
			File.WriteAllLines(ReservationsFile, reservations.Where(r => r != address));
			return 0;
		}
	}
}
