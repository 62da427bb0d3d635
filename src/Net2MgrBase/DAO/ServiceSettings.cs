using System;
using System.Collections.Generic;
using System.Security.Authentication;

namespace Net2Base.DAO
{
	/// <summary>
	/// The interfaces the service's API listens on: HTTP is the local one, HTTPS every interface.
	/// </summary>
	public enum ServiceAPIInterfaceType
	{
		None = 0,
		Local = 1,
		HTTP = Local,
		All = 2,
		HTTPS = All
	}

	/// <summary>
	/// The service API's settings, held for the manager that owns them.
	/// </summary>
	public class ServiceApiSettings
	{
		public ServiceAPIInterfaceType InputServiceAPIInterface { get; set; }
		public int InputServiceAPIPort { get; set; } = 6091;
		public string ServiceAPIUserName { get; set; } = "";
		public string ServiceAPIPassword { get; set; } = "";
		public SslProtocols ServiceAPISslProtocol { get; set; } = SslProtocols.Tls12 | SslProtocols.Tls11 | SslProtocols.Tls;
		public string ServiceAPICertFile { get; set; } = "ServiceAPI.pfx";
		public string ServiceAPICertPassword { get; set; } = "";
	}

	/// <summary>
	/// A time of day.
	/// </summary>
	public class Time : IComparable<Time>
	{
		public int Hour { get; set; }
		public int Min { get; set; }

		public int CompareTo(Time other)
		{
			return (Hour * 60 + Min).CompareTo(other.Hour * 60 + other.Min);
		}
	}

	/// <summary>
	/// When the service synchronises, held for the manager that owns the settings.
	/// </summary>
	public class SyncTimingSettings
	{
		public int SyncInterval { get; set; } = 60;
		public List<Time> SyncFixedTimes { get; set; } = new List<Time>();
		public bool UseFixedInterval { get; set; }
		public int SyncTimezoneId { get; set; } = 1;
	}
}
