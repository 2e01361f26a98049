/*
 * Turns on keep-alive probes for a socket, so the system can eventually detect a silently dropped
 * idle peer.
 */
using System.Net.Sockets;

namespace PlayerIOClient.Internal
{
    internal static class SocketUtil
    {
        public static void SetKeepAlive(Socket socket)
        {
            socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.KeepAlive, true);
        }
    }
}
