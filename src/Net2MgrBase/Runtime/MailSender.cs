using MailKit.Net.Smtp;
using MailKit.Security;
using MimeKit;

namespace a
{
	/// <summary>
	/// Sends one plain-text e-mail by SMTP: on port 25 plainly, on 587 with STARTTLS and a login, or for Entra ID
	/// with STARTTLS and an OAuth token (XOAUTH2). Throws with the server's reason when it cannot.
	/// </summary>
	public static class MailSender
	{
		public static void Send(string to, string from, string subject, string body, string kind, string tenantId, string user, string password, string host, int port)
		{
			MimeMessage message = new MimeMessage();
			// Parse throws on a malformed address, before any connection is made.
			message.From.Add(MailboxAddress.Parse(from));
			message.To.Add(MailboxAddress.Parse(to));
			message.Subject = subject;
			message.Body = new TextPart("plain") { Text = body };
			using (SmtpClient client = new SmtpClient())
			{
				// Port 25 is used without TLS. Every other port gets STARTTLS.
				client.Connect(host, port, port == 25 ? SecureSocketOptions.None : SecureSocketOptions.StartTls);
				// The OAuth branch applies on any port. It logs in as the From address and passes
				// user and password on as tenant client id and secret.
				if (kind == Localization.StringResources.Text93())
				{
					client.Authenticate(new SaslMechanismOAuth2(from, EntraToken.AcquireToken(tenantId, user, password)));
				}
				else if (port != 25)
				{
					client.Authenticate(user, password);
				}
				client.Send(message);
				client.Disconnect(true);
			}
		}
	}
}
