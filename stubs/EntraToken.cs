// Stand-in for Microsoft's sign-in (Entra ID: the client-credentials flow at login.microsoftonline.com, as MSAL's
// ConfidentialClientApplication.AcquireTokenForClient does it), which this machine cannot reach. It contacts nothing:
// it makes the access token for Exchange Online's SMTP of a tenant's app itself, a JWT-shaped string holding the
// tenant, the client id and the scope, signed with the client secret.
using System;
using System.Security.Cryptography;
using System.Text;
using System.Web.Script.Serialization;

namespace a
{
	public static class EntraToken
	{
		public const string Scope = "https://outlook.office365.com/.default";

		/// <summary>
		/// Builds and signs the token locally; MSAL fetches it from Entra ID.
		/// </summary>
		public static string AcquireToken(string tenantId, string clientId, string clientSecret)
		{
			string unsigned = Base64Url(Encoding.UTF8.GetBytes("{\"alg\":\"HS256\",\"typ\":\"JWT\"}")) + "." +
				Base64Url(Encoding.UTF8.GetBytes(new JavaScriptSerializer().Serialize(new { tid = tenantId, appid = clientId, scp = Scope })));
			using (HMACSHA256 hmac = new HMACSHA256(Encoding.UTF8.GetBytes(clientSecret)))
			{
				return unsigned + "." + Base64Url(hmac.ComputeHash(Encoding.ASCII.GetBytes(unsigned)));
			}
		}

		private static string Base64Url(byte[] bytes)
		{
			return Convert.ToBase64String(bytes).TrimEnd('=').Replace('+', '-').Replace('/', '_');
		}
	}
}
