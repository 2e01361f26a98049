/*
 * Opens TCP listening sockets and hands each accepted connection to a subclass through GotSocket.
 * Every listener runs its own asynchronous accept loop: acceptCallback finishes one accept, starts
 * the next on the same socket, then delivers the new socket. The listeners list is shared state,
 * and StopListeners() sets it to null so that accept callbacks arriving afterwards return without
 * accepting. Accept errors go to FatalException, which by default prints them to the console in
 * red.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Net;
using System.Net.NetworkInformation;

namespace PlayerIOClient.Internal
{
    abstract class PlayerIOConnectionListener
    {
        private AsyncCallback onAcceptCallback;
        private List<Socket> listeners = new List<Socket>();

        public abstract void GotSocket(Socket socket, IPEndPoint remoteEndPoint);

        public PlayerIOConnectionListener()
        {
            onAcceptCallback = new AsyncCallback(acceptCallback);
        }

        public IEnumerable<IPEndPoint> LocalEndPoints
        {
            get {
                foreach (var s in listeners) yield return (IPEndPoint)s.LocalEndPoint;
            }
        }

        /// <summary>
        /// Binds the port on every IPv4 address and, outside Unix when the OS supports IPv6, on
        /// every IPv6 address as well.
        /// </summary>
        public void AddListener(int port) {
            try {
                AddListener(new IPEndPoint(IPAddress.Any, port));
                if (Environment.OSVersion.Platform != PlatformID.Unix && Socket.OSSupportsIPv6)
                    AddListener(new IPEndPoint(IPAddress.IPv6Any, port));
            } catch {
                // If the second bind fails, the first listener on the same port is closed too, so
                // a failed call leaves no port half open.
                StopListeners(port);
                throw;
            }
        }

        public void AddListener(string address, int port)
        {
            IPHostEntry ipHostEntry = Dns.GetHostEntry(Dns.GetHostName());

            foreach (IPAddress ipAddress in ipHostEntry.AddressList)
            {
                // Matches by the address's string form against the addresses the machine's own
                // host name resolves to; only the first match is bound.
                if (ipAddress.ToString() == address)
                {
                    AddListener(new IPEndPoint(ipAddress, port));
                    return;
                }                
            }

            throw new ArgumentException("That is not an ip of the current machine!", "address");
        }

        public void AddListener(IPEndPoint endpoint) {
            Socket listenerSocket = null;
            try {
                listenerSocket = new Socket(endpoint.Address.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                listenerSocket.Blocking = false;
                listenerSocket.Bind(endpoint);
                listenerSocket.Listen(2000);
                // The first accept starts before the socket joins the list; if binding, listening
                // or accepting throws, the socket is closed and never added.
                listenerSocket.BeginAccept(onAcceptCallback, listenerSocket);
                listeners.Add(listenerSocket);
            } catch (Exception e) {
                if (listenerSocket != null) listenerSocket.Close();
                // A permission error is rethrown as it is, while every other failure is wrapped in
                // an AsyncException that carries the endpoint.
                if (e.Message == "An attempt was made to access a socket in a way forbidden by its access permissions") throw;
                throw new AsyncException(endpoint, e.Message);
            }
        }

        public void StopListeners(int port) {            
            List<Socket> toRemove = new List<Socket>();
            foreach (Socket s in listeners) {
                if (((IPEndPoint)s.LocalEndPoint).Port == port) {
                    s.Close();
                    toRemove.Add(s);
                }
            }
            // Removal waits until after the loop because changing a List during foreach over it
            // throws.
            toRemove.ForEach(s => listeners.Remove(s));
        }

        public void StopListeners() {
            var tmp = listeners;
            listeners = null;
            foreach (Socket s in tmp) s.Close();
        }

        private void acceptCallback(IAsyncResult ar)
        {
            IPEndPoint remoteEndPoint = null;
            try
            {
                Socket listener = (Socket)ar.AsyncState;
                Socket con = null;
                try
                {
                    // A null list means StopListeners() ran, so the loop ends here and no new
                    // accept is started.
                    if (listeners == null) return;
                    con = listener.EndAccept(ar);
                    remoteEndPoint = (IPEndPoint)con.RemoteEndPoint;                
                }
                catch (ObjectDisposedException e)
                {
                    FatalException(remoteEndPoint, "Object Disposed", e);
                    return;
                }
                catch (SocketException se)
                {
                    // A client that resets during the accept is ignored silently; con stays null,
                    // so no socket is delivered but the loop still continues.
                    if (se.SocketErrorCode != SocketError.ConnectionReset) {
                        FatalException(remoteEndPoint, "Unable to end accept", se);
                    }
                }
                catch (Exception e)
                {
                    FatalException(remoteEndPoint, "Unable to end accept", e);
                }

                try
                {
                    // The next accept is started before GotSocket runs, so slow handling of one
                    // connection does not hold up accepting others.
                    listener.BeginAccept(onAcceptCallback, listener);
                }
                catch (Exception e)
                {
                    FatalException(remoteEndPoint, "Excepting setting up listner for next socket", e);
                }

                if(con != null)
                    GotSocket(con, remoteEndPoint);
            }
            catch (Exception e)
            {                
                FatalException(remoteEndPoint, "Error in acceptCallback", e);
            }

        }

        /// <summary>
        /// The endpoint is null when the failure happened before EndAccept returned a socket.
        /// </summary>
        public virtual void FatalException(EndPoint remoteEndpoint, string message, Exception e)
        {            
            Console.ForegroundColor = ConsoleColor.Red;
            Console.WriteLine(message);
            if (e != null) Console.WriteLine(e.ToString());
            Console.ResetColor();
        }
    }
}
