/*
 * Sends the first len bytes of buf in a single Socket.Send call and returns the count Send
 * reports.
 */
using System.Net.Sockets;

namespace ScrCpyLib.port_scrcpy.c
{
    #pragma warning disable 8892

    // Послать все
    internal struct net
    {
        internal static int net_send_all(Socket socket, byte[] buf, int len)
        {
            return socket.Send(buf,len, SocketFlags.None);
        }
    }
}
