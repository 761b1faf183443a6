using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

using DnsClient;
using Global;

/// <summary>
/// Looks an IPv4 address up in DNSBL bases: "1.2.3.4" in "bl.example" is the A query
/// "4.3.2.1.bl.example". CheckHostsAsync gives 1 when a base lists it, 0 when none does, -1 when
/// no base answered. Checkers with the same bases and timeout share one resolver until the last
/// of them disposes it. The name server is the CheckingProcessor/Dnsbl setting Server ("ip:port",
/// empty for the system's).
/// </summary>
internal sealed class SharedHostResolver : IDisposable
{
    private static readonly Dictionary<string, SharedHostResolver> resolvers = new Dictionary<string, SharedHostResolver>();

    private readonly string key;
    private readonly List<string> bases;
    private readonly LookupClient client;
    private int users;

    private SharedHostResolver(string key, List<string> bases, int timeout)
    {
        this.key = key;
        this.bases = bases;

        GlobalSettings.Init(false);
        string server = GlobalSettings.Settings.ReadSetting<string>("CheckingProcessor", "Dnsbl", "Server", string.Empty);
        LookupClientOptions options = string.IsNullOrWhiteSpace(server) ? new LookupClientOptions()
            : new LookupClientOptions(new IPEndPoint(IPAddress.Parse(server.Split(':')[0]), server.Contains(":") ? int.Parse(server.Split(':')[1]) : 53));
        options.Timeout = TimeSpan.FromMilliseconds(timeout);
        options.Retries = 0;
        options.UseCache = false;
        this.client = new LookupClient(options);
    }

    public static SharedHostResolver Acquire(List<string> bases, int timeout)
    {
        string key = string.Join(",", bases) + "|" + timeout;
        lock (resolvers)
        {
            SharedHostResolver resolver;
            if (!resolvers.TryGetValue(key, out resolver))
            {
                resolver = new SharedHostResolver(key, new List<string>(bases), timeout);
                resolvers.Add(key, resolver);
            }

            resolver.users++;
            return resolver;
        }
    }

    public async Task<int> CheckHostsAsync(string ip)
    {
        IPAddress address;
        if (!IPAddress.TryParse(ip, out address) || address.AddressFamily != AddressFamily.InterNetwork)
            return -1;

        string reversed = string.Join(".", address.GetAddressBytes().Reverse());
        int result = -1;
        foreach (string dnsbl in this.bases)
        {
            try
            {
                IDnsQueryResponse response = await this.client.QueryAsync(reversed + "." + dnsbl, QueryType.A).ConfigureAwait(false);
                if (response.Answers.ARecords().Any())
                    return 1;

                if (!response.HasError || response.Header.ResponseCode == DnsHeaderResponseCode.NotExistentDomain)
                    result = 0;
            }
            catch (DnsResponseException)
            {
            }
        }

        return result;
    }

    public void Dispose()
    {
        lock (resolvers)
        {
            if (--this.users == 0)
                resolvers.Remove(this.key);
        }
    }
}
