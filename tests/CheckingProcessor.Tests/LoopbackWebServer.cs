using System;
using System.Net.Sockets;
using System.Text;
using System.Threading;

/// <summary>
/// A web server on 127.0.0.1 for the tests: /redirect answers 302 to /page, /silent answers
/// nothing until the client goes, any other path answers 200 after 100 ms with the request it got
/// (head and body) as text.
/// </summary>
internal sealed class LoopbackWebServer : LoopbackListener
{
    protected override void Serve(TcpClient client)
    {
        using (client)
        {
            NetworkStream stream = client.GetStream();
            StringBuilder request = new StringBuilder();
            for (int b; !request.ToString().EndsWith("\r\n\r\n"); request.Append((char)b))
            {
                if ((b = stream.ReadByte()) < 0)
                    return;
            }
            string head = request.ToString();
            int lengthAt = head.IndexOf("Content-Length: ", StringComparison.OrdinalIgnoreCase);
            int length = lengthAt < 0 ? 0 : int.Parse(head.Substring(lengthAt + 16, head.IndexOf('\r', lengthAt) - lengthAt - 16));
            for (int i = 0; i < length; i++)
                request.Append((char)stream.ReadByte());
            string path = head.Split(' ')[1];
            if (path == "/silent")
            {
                stream.ReadByte();
                return;
            }
            string answer = path == "/redirect"
                ? "HTTP/1.1 302 Found\r\nLocation: /page\r\nContent-Length: 0\r\n\r\n"
                : "HTTP/1.1 200 OK\r\nX-Served-By: loopback\r\nContent-Type: text/plain\r\nContent-Length: " + request.Length + "\r\n\r\n" + request;
            Thread.Sleep(100);
            byte[] bytes = Encoding.ASCII.GetBytes(answer);
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}
