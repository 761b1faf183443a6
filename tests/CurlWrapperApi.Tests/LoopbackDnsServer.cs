using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

/// <summary>
/// A DNS server on 127.0.0.1 for the tests: A 127.0.0.2 for the listed names, NXDOMAIN for the
/// rest, each answer sent after Delay.
/// </summary>
internal sealed class LoopbackDnsServer : IDisposable
{
    private readonly UdpClient _udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
    private readonly HashSet<string> _listed;
    private readonly Thread _thread;

    public TimeSpan Delay = TimeSpan.Zero;

    public LoopbackDnsServer(params string[] listed)
    {
        _listed = new HashSet<string>(listed, StringComparer.OrdinalIgnoreCase);
        _thread = new Thread(Serve) { IsBackground = true };
        _thread.Start();
    }

    public string Address => "127.0.0.1:" + ((IPEndPoint)_udp.Client.LocalEndPoint).Port;

    private void Serve()
    {
        try
        {
            while (true)
            {
                IPEndPoint from = null;
                byte[] query = _udp.Receive(ref from);
                int end = 12;
                List<string> labels = new List<string>();
                for (; query[end] != 0; end += query[end] + 1)
                    labels.Add(Encoding.ASCII.GetString(query, end + 1, query[end]));
                end += 5;
                bool listed = _listed.Contains(string.Join(".", labels));
                List<byte> answer = new List<byte>(query.Take(end));
                answer[2] = 0x81;
                answer[3] = (byte)(listed ? 0x80 : 0x83);
                answer[7] = (byte)(listed ? 1 : 0);
                answer[9] = answer[11] = 0;
                if (listed)
                    answer.AddRange(new byte[] { 0xC0, 12, 0, 1, 0, 1, 0, 0, 0, 60, 0, 4, 127, 0, 0, 2 });
                Thread.Sleep(Delay);
                _udp.Send(answer.ToArray(), answer.Count, from);
            }
        }
        catch (Exception)
        {
        }
    }

    public void Dispose()
    {
        _udp.Close();
        _thread.Join();
    }
}
