// Stand-in for the Paxton Net2 server's interface. The Net2 server commands door controllers, and this machine has
// neither: the stand-in connects to a host only when its name resolves, answers with its own fixed server version,
// and signs in the operators listed in a small data file (net2-operators.txt beside it: id;name;password;level),
// refusing a wrong password. It does not contact the host: there is no server to reach.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;

namespace Net2Base
{
	public class Net2Api : Dialogs.ConfigOptions
	{
		/// <summary>The operators' data file; by default the one copied beside the library.</summary>
		public static string OperatorsFile { get; set; } = Path.Combine(
			Path.GetDirectoryName(new Uri(typeof(Net2Api).Assembly.CodeBase).LocalPath), "stubs", "net2-operators.txt");

		/// <summary>The version of the stand-in server.</summary>
		public static readonly Version ServerVersion = new Version(6, 6);

		public class Operator
		{
			public int Id;
			public int Level;
		}

		private string m_host;

		/// <summary>
		/// Connects to the Net2 server on the host; throws with the reason when the host's name does not resolve.
		/// Returns the server's version.
		/// </summary>
		public Version Connect(string host, int port, bool allowSelfSignedCert)
		{
			Disconnect();
			// RFC 6761: names under .invalid never resolve; they are refused at once, without asking a name server
			if (host.EndsWith(".invalid", StringComparison.OrdinalIgnoreCase))
			{
				throw new SocketException((int)SocketError.HostNotFound);
			}
			Dns.GetHostAddresses(host);
			m_host = host;
			return ServerVersion;
		}

		public void Disconnect()
		{
			m_host = null;
		}

		/// <summary>
		/// Signs the operator in with the password: the operator, or null when the name or the password is refused.
		/// </summary>
		public Operator SignIn(string name, string password)
		{
			if (m_host == null)
			{
				throw new InvalidOperationException("Not connected to a Net2 server.");
			}
			string[] fields = File.ReadAllLines(OperatorsFile)
				.Where(l => !l.StartsWith("#"))
				.Select(l => l.Split(';'))
				.FirstOrDefault(f => f.Length == 4 && f[1] == name && f[2] == password);
			return fields == null ? null : new Operator { Id = int.Parse(fields[0]), Level = int.Parse(fields[3]) };
		}

		public override void Dispose()
		{
			Disconnect();
		}
	}
}
