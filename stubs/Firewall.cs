// Stand-in for Windows Firewall, which this machine lacks: it keeps the inbound rules in a file, one line a rule
// (name, protocol, ports, remote addresses, program). Removing a rule that is not there is not an error.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace NetworkUtils
{
	public class Firewall
	{
		public enum Protocol
		{
			TCP = 6
		}

		/// <summary>Where the rules are kept.</summary>
		public static string RulesFile { get; set; } = Path.Combine(Path.GetTempPath(), "Net2ServiceMgr-stubs", "firewall.rules");

		public string LastError { get; private set; } = "";

		public static List<string[]> Rules()
		{
			return File.Exists(RulesFile) ? File.ReadAllLines(RulesFile).Select(l => l.Split('\t')).ToList() : new List<string[]>();
		}

		public bool AddInBoundRule(string name, Protocol protocol, string ports, string remoteAddresses, string applicationPath, bool edgeTraversal)
		{
			if (string.IsNullOrWhiteSpace(name) || !ports.Split(',', '-').All(p => int.TryParse(p, out int port) && port > 0 && port < 65536))
			{
				LastError = string.Format("The rule '{0}' for ports '{1}' is not valid.", name, ports);
				return false;
			}
			Directory.CreateDirectory(Path.GetDirectoryName(RulesFile));
			File.AppendAllLines(RulesFile, new[] { string.Join("\t", name, protocol, ports, remoteAddresses, applicationPath) });
			return true;
		}

		public bool RemoveRule(string name)
		{
			if (File.Exists(RulesFile))
			{
				File.WriteAllLines(RulesFile, File.ReadAllLines(RulesFile).Where(l => l.Split('\t')[0] != name));
			}
			return true;
		}
	}
}
