// Stand-in for the vendor's licence signing key, which this project does not have: a licence's signature
// cannot be verified here, so every licence is refused. The other licence checks are real.
using System.Collections.Generic;

namespace a
{
	public static class LicenceSignature
	{
		public static bool Verify(IDictionary<string, string> licence, string signature)
		{
			return false;
		}
	}
}
