using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using DnsClient;
using Global;

namespace BlackListManager {
	/// <summary>
	/// Looks an IPv4 address up in DNSBL bases: "1.2.3.4" in "bl.example" is the A query
	/// "4.3.2.1.bl.example". CheckInBases gives 1 when a base lists it, 0 when none does, -1 when
	/// no base answered. Without bases, and for the name server, the CheckingProcessor/Dnsbl
	/// settings Bases (comma-separated) and Server ("ip:port", empty for the system's) are used;
	/// without a timeout (0) the client's default applies.
	/// </summary>
	internal sealed class DnsblChecker : IDisposable {
		private readonly List<string> bases;
		private readonly LookupClient client;

		private DnsblChecker(List<string> bases, int timeout) {
			GlobalSettings.Init(false);
			this.bases = bases ?? GlobalSettings.Settings.ReadSetting<string>("CheckingProcessor", "Dnsbl", "Bases", string.Empty)
				.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(b => b.Trim()).ToList();
			string server = GlobalSettings.Settings.ReadSetting<string>("CheckingProcessor", "Dnsbl", "Server", string.Empty);
			LookupClientOptions options = string.IsNullOrWhiteSpace(server) ? new LookupClientOptions()
				: new LookupClientOptions(new IPEndPoint(IPAddress.Parse(server.Split(':')[0]), server.Contains(":") ? int.Parse(server.Split(':')[1]) : 53));
			if (timeout > 0) {
				options.Timeout = TimeSpan.FromMilliseconds(timeout);
			}
			options.Retries = 0;
			options.UseCache = false;
			client = new LookupClient(options);
		}

		internal static DnsblChecker GetChecker(List<string> bases, int timeout) {
			return new DnsblChecker(bases, timeout);
		}

		internal int CheckInBases(string ip) {
			IPAddress address;
			if (!IPAddress.TryParse(ip, out address) || address.AddressFamily != AddressFamily.InterNetwork) {
				return -1;
			}
			string reversed = string.Join(".", address.GetAddressBytes().Reverse());
			int result = -1;
			foreach (string dnsbl in bases) {
				try {
					IDnsQueryResponse response = client.Query(reversed + "." + dnsbl, QueryType.A);
					if (response.Answers.ARecords().Any()) {
						return 1;
					}
					if (!response.HasError || response.Header.ResponseCode == DnsHeaderResponseCode.NotExistentDomain) {
						result = 0;
					}
				} catch (DnsResponseException) {
				}
			}
			return result;
		}

		public void Dispose() {
		}
	}
}
