using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

/// <summary>
/// A listener on 127.0.0.1 for the tests that serves each client on its own task.
/// </summary>
internal abstract class LoopbackListener : IDisposable
{
    private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);

    protected LoopbackListener()
    {
        _listener.Start();
        Task.Run(Accept);
    }

    public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

    protected abstract void Serve(TcpClient client);

    private async Task Accept()
    {
        try
        {
            while (true)
            {
                TcpClient client = await _listener.AcceptTcpClientAsync();
                _ = Task.Run(() => Serve(client));
            }
        }
        catch (Exception)
        {
        }
    }

    public void Dispose()
    {
        _listener.Stop();
    }
}
