using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

using DllCheckingProcessor.Checking;
using Extreme.Net;
using NLog;

public sealed class ProxyChecker : IDisposable
{
    private static Logger logger = LogManager.GetCurrentClassLogger();
    private HttpClient httpClient;
    private ProxyHandler proxyHandler;
    private SharedHostResolver hostResolver;

    private CurlWrapper wrapper;

    private bool initialized;
    private bool disposed;

    private HttpRequestMessage request;
    private HttpResponseMessage response;

    private TimeSpan? totalReadTime = null;
    private TimeSpan? firstPortionTime = null;

    public ProxyChecker(CurlWrapper wrapper)
    {
        this.wrapper = wrapper;
        this.Initialize();
    }

    public void Dispose()
    {
        if (disposed)
            return;

        disposed = true;

        httpClient?.Dispose();
        hostResolver?.Dispose();
    }

    public async Task CheckAsync()
    {
        if (!initialized)
            return;

        if (this.wrapper.IsDnsbl) {
            this.wrapper.HasInDnsbl = await this.hostResolver.CheckHostsAsync(this.wrapper.RealIP)
                .WithTimeout(TimeSpan.FromSeconds(this.wrapper.DnsblTimeout));
            return;
        }

        // send request
        this.response = await this.SendAsync(this.request)
            .WithTimeout(TimeSpan.FromMilliseconds(this.wrapper.Timeout));

        // process response
        if (this.response != null)
        {
            var bytes = await this.response.Content.ReadAsByteArrayAsync();

            if (this.firstPortionTime.HasValue)
                this.wrapper.Latency = (int) this.firstPortionTime.Value.TotalMilliseconds;

            if (this.totalReadTime.HasValue)
                this.wrapper.Speed = bytes.Length / this.totalReadTime.Value.TotalSeconds / 1024.0;

            this.wrapper.Header = this.response.Headers?.ToString();
            this.wrapper.Header += string.Join(string.Empty, this.proxyHandler.LastRequestData.GetNewCookiesIncludingRedirects().Select(xs => string.Format(ResourceStrings.GetString(-1360130600), xs)));
            this.wrapper.ResultBytes = new List<byte>(bytes);

            this.wrapper.ResultBytesOk = !(bytes.Length < this.wrapper.ResultBytesMin || bytes.Length > this.wrapper.ResultBytesMax);
            this.wrapper.IsError = false;
            this.wrapper.ReturnCode = (int) this.response.StatusCode;
        }
        else
        {
            this.wrapper.IsError = true;
        }
    }

    private void Initialize()
    {
        if (initialized)
            return;
        initialized = true;

        if (this.wrapper.IsDnsbl) {
            this.hostResolver = SharedHostResolver.Acquire(this.wrapper.DnsblBases, this.wrapper.DnsblTimeout * 1000);
            return;
        }

        ProxyClient ProxyClient;
        switch (this.wrapper.ProxyType)
        {
            case 0:
            {
                ProxyClient = new HttpProxyClient(this.wrapper.ProxyAddress, this.wrapper.Port);
                break;
            }

            case 4:
            {
                ProxyClient = new Socks4ProxyClient(this.wrapper.ProxyAddress, this.wrapper.Port);
                break;
            }

            case 5:
            {
                ProxyClient = new Socks5ProxyClient(this.wrapper.ProxyAddress, this.wrapper.Port);
                break;
            }

            default:
            {
                ProxyClient = new HttpProxyClient(this.wrapper.ProxyAddress, this.wrapper.Port);
                break;
            }
        }

        ProxyClient.Username = this.wrapper.Login;
        ProxyClient.Password = this.wrapper.Pass;
        ProxyClient.ConnectTimeout = this.wrapper.Timeout;
        ProxyClient.ReadWriteTimeout = this.wrapper.Timeout;
        TimeSpan timeSpan = TimeSpan.FromSeconds(this.wrapper.Timeout);
        this.proxyHandler = new ProxyHandler(ProxyClient, timeSpan, timeSpan, timeSpan);
        this.proxyHandler.ReadingEnded += this.OnReadingEnded;

        // build request

        if (!string.IsNullOrEmpty(this.wrapper.POST))
        {
            this.request = new HttpRequestMessage(HttpMethod.Post, this.wrapper.TargetAddress);

            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            foreach (string text in this.wrapper.POST.Split(new char[] { ';' }))
            {
                string[] array = text.Split(new char[]{'='});
                if (array.Length == 2)
                    dictionary.Add(array[0], array[1]);
            }

            this.request.Content = new FormUrlEncodedContent(dictionary);
        }
        else
        {
            this.request = new HttpRequestMessage(HttpMethod.Get, this.wrapper.TargetAddress);
        }

        if (!string.IsNullOrEmpty(this.wrapper.Referer))
            this.request.Headers.Add(ResourceStrings.GetString(-1360130624), this.wrapper.Referer);

        if (!string.IsNullOrEmpty(this.wrapper.Cookie))
            this.request.Headers.Add(ResourceStrings.GetString(-1360130570), this.wrapper.Cookie);

        if (!string.IsNullOrEmpty(this.wrapper.UserAgent))
            this.request.Headers.Add(ResourceStrings.GetString(-1360130587), this.wrapper.UserAgent);

        if (this.wrapper.AditionalHeaders != null)
        {
            foreach (string text3 in this.wrapper.AditionalHeaders)
            {
                string[] array2 = text3.Split(new char[] { ':' });
                if (array2.Length == 2)
                    this.request.Headers.Add(array2[0], array2[1]);
            }
        }

        this.proxyHandler.AllowAutoRedirect = this.wrapper.FollowLocation == 1;
        this.httpClient = new HttpClient(proxyHandler, true);
    }

    private void OnReadingEnded(object sender, ProxyHandler.MyEventArgs e)
    {
        this.totalReadTime = e.TimeTakenToReceiveAllData;
        this.firstPortionTime = e.TimeTakenToReceiveFirstPortionOfData;
    }

    private async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request)
    {
        HttpResponseMessage result = null;
        try
        {
            result = await this.httpClient.SendAsync(request).ConfigureAwait(false);
        }
        catch (System.Exception ex)
        {
            if (!this.disposed)
                logger.Trace(ex);
        }

        return result;
    }
}
