/*
 * Serves Server-Sent Events from an HTTP message handler. Requests whose path ends in "/sse" get a
 * chunked, open-ended response, and all other requests pass to the inner handler. Each open stream
 * is wrapped in a TaskSseClient and stored in a shared static dictionary under a fresh GUID, and
 * SendEventToAll sends to every stored client without awaiting. A stream stays open until the
 * request's cancellation token fires, then it is disposed and removed.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using NLog;

namespace CyneRex.ZennoBox.Api;

public class TaskSseMessageHandler : DelegatingHandler
{
    private static readonly ConcurrentDictionary<string, TaskSseClient>
        Clients = new();

    protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
    {
        // Only the path suffix is checked, so "/tasks/sse" and "/sse" both match whatever the HTTP
        // method.
        if (request.RequestUri!.AbsolutePath.EndsWith("/sse"))
        {
            var response = request.CreateResponse();
            response.Content          = new SseContent(request, cancellationToken);
            // Chunked encoding lets the response start without a known length, since the stream
            // has no natural end.
            response.Headers.TransferEncodingChunked = true;
            return response;
        }

        return await base.SendAsync(request, cancellationToken);
    }

    public static void SendEventToAll(string data)
    {
        // For data "42" this builds "event: message\ndata: 42\n\n", and the blank line ends the
        // event.
        string msg = $"event: message\ndata: {data}\n\n";
        // Sends are not awaited, so a slow client never holds up the loop, and errors are logged
        // inside SendEvent.
        foreach (var c in Clients.Values)
            _ = c.SendEvent(msg).ConfigureAwait(false);
    }

    private class SseContent : PushStreamContent
    {
        private static readonly Logger _log = LogManager.GetCurrentClassLogger();

        public SseContent(HttpRequestMessage request, CancellationToken cancellationToken)
            : base(async (stream, content, context) =>
            {
                var clientId = Guid.NewGuid().ToString();
                var client   = new TaskSseClient(stream, cancellationToken);
                TaskSseMessageHandler.Clients.TryAdd(clientId, client);
                try
                {
                    await client.KeepConnectionOpen();
                }
                catch (Exception ex)
                {
                    _log.Error(ex, nameof(SseContent));
                }
                finally
                {
                    // Removing the client in finally stops broadcasts to a closed or failed
                    // stream.
                    TaskSseMessageHandler.Clients.TryRemove(clientId, out _);
                }
            }, "text/event-stream")
        {
        }
    }
}

internal class TaskSseClient
{
    private readonly   Stream             _stream;
    private readonly   StreamWriter       _writer;
    private readonly   CancellationToken  _cancellationToken;
    private readonly   Logger             _log = LogManager.GetCurrentClassLogger();
    private readonly   SemaphoreSlim      _sendLock = new(1, 1);

    public TaskSseClient(Stream stream, CancellationToken cancellationToken)
    {
        _stream = stream;
        _writer = new StreamWriter(stream, new System.Text.UTF8Encoding(false))
                  { AutoFlush = false };
        _cancellationToken = cancellationToken;
    }

    public async Task KeepConnectionOpen()
    {
        try
        {
            await SendEvent("connected: " + DateTime.Now.ToString("o"));
            // Cancellation raises OperationCanceledException, which is swallowed so that it counts
            // as a normal close.
            await Task.Delay(Timeout.Infinite, _cancellationToken);
        }
        catch (OperationCanceledException) { }
        finally
        {
            _writer.Dispose();
            _stream.Dispose();
        }
    }

    public async Task SendEvent(string data)
    {
        // The lock keeps a broadcast and the greeting from interleaving writes on the shared
        // writer.
        await _sendLock.WaitAsync();
        try
        {
            await _writer.WriteLineAsync(data);
            // AutoFlush is off, so this flush pushes each event out immediately.
            await _writer.FlushAsync();
        }
        catch (Exception ex)
        {
            _log.Error(ex, "TaskSseClient.SendEvent");
        }
        finally
        {
            _sendLock.Release();
        }
    }
}
