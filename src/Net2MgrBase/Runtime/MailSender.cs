namespace a
{
	// SKELETON: to be written
	public static class MailSender
	{
		public static void A(string to, string from, string subject, string body, string kind, string tenantId, string user, string password, string host, int port)
		{
			throw new System.NotImplementedException();
		}
	}
}
