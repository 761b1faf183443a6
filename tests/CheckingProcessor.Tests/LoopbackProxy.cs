using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

/// <summary>
/// A proxy on 127.0.0.1 for the tests: takes HTTP CONNECT, SOCKS4 and SOCKS5 (no authentication),
/// records which one each client spoke, then relays the bytes to the destination.
/// </summary>
internal sealed class LoopbackProxy : LoopbackListener
{
    public string Seen;

    protected override void Serve(TcpClient client)
    {
        using (client)
        using (TcpClient target = new TcpClient())
        {
            NetworkStream stream = client.GetStream();
            int version = stream.ReadByte();
            if (version == 4)
            {
                byte[] request = Read(stream, 7);
                while (stream.ReadByte() > 0)
                {
                }
                target.Connect(new IPAddress(new[] { request[3], request[4], request[5], request[6] }), request[1] << 8 | request[2]);
                stream.Write(new byte[] { 0, 90, 0, 0, 0, 0, 0, 0 }, 0, 8);
                Seen = "SOCKS4";
            }
            else if (version == 5)
            {
                Read(stream, Read(stream, 1)[0]);
                stream.Write(new byte[] { 5, 0 }, 0, 2);
                byte[] request = Read(stream, 4);
                string host = request[3] == 3 ? Encoding.ASCII.GetString(Read(stream, Read(stream, 1)[0])) : new IPAddress(Read(stream, request[3] == 1 ? 4 : 16)).ToString();
                byte[] port = Read(stream, 2);
                target.Connect(host, port[0] << 8 | port[1]);
                stream.Write(new byte[] { 5, 0, 0, 1, 0, 0, 0, 0, 0, 0 }, 0, 10);
                Seen = "SOCKS5";
            }
            else
            {
                StringBuilder head = new StringBuilder(((char)version).ToString());
                while (!head.ToString().EndsWith("\r\n\r\n"))
                    head.Append((char)Read(stream, 1)[0]);
                string[] destination = head.ToString().Split(' ')[1].Split(':');
                target.Connect(destination[0], int.Parse(destination[1]));
                byte[] answer = Encoding.ASCII.GetBytes("HTTP/1.1 200 Connection established\r\n\r\n");
                stream.Write(answer, 0, answer.Length);
                Seen = head.ToString().Split(' ')[0];
            }
            NetworkStream targetStream = target.GetStream();
            Task.WaitAny(stream.CopyToAsync(targetStream), targetStream.CopyToAsync(stream));
        }
    }

    private static byte[] Read(Stream stream, int count)
    {
        byte[] buffer = new byte[count];
        for (int offset = 0, read; offset < count; offset += read)
        {
            read = stream.Read(buffer, offset, count - offset);
            if (read == 0)
                throw new IOException("closed");
        }
        return buffer;
    }
}
