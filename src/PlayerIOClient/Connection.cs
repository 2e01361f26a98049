using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using PlayerIOClient.Internal;
using System.Net.Sockets;
using System.Net;
using System.Threading;

namespace PlayerIOClient
{
    public delegate void MessageReceivedEventHandler(object sender, Message m);

    public delegate void DisconnectEventHandler(object sender, string message);

    /// <summary>
    /// This class represents a connection to a PlayerIO Game Code room or PlayerIO Server.
    /// This class is not supposed to be created by the user himself.
    /// </summary>
    public class Connection
    {
        /// <summary>
        /// Created only in sendJoin once the socket has connected. Send and Disconnect need it set.
        /// </summary>
        MsgConnection con;
        public bool Connected { get; private set; }

        private MessageReceivedEventHandler _onMessage;

        /// <summary>
        /// This event is thrown when the connection recives a message.
        /// </summary>
        public event MessageReceivedEventHandler OnMessage {
            add { lock (this) { _onMessage += value; } }
            remove { lock (this) { _onMessage -= value; } }
        }

        /// <summary>
        /// This method adds an event handeler to the OnMessage event.
        /// A event listener is a method, that are called when a event occur.
        /// In this instance all registered event handelers will be called when a
        /// message is revived from the connection.
        /// The registered method must have this signrature:
        /// delegate void OnMessage(object sender, Message m)
        /// </summary>
        /// <param name="onMessageHandler"> The delegat that will be called when the event is triggered</param>
        public void AddOnMessage(MessageReceivedEventHandler onMessageHandler) {
            _onMessage += onMessageHandler;
        }

        private DisconnectEventHandler _onDisconnect;

        /// <summary>
        /// This event is thrown when the connection is disconnected.
        /// </summary>
        public event DisconnectEventHandler OnDisconnect {
            add { lock (this) { _onDisconnect += value; } }
            remove { lock (this) { _onDisconnect -= value; } }
        }
        
        /// <summary>
        /// This method adds an event handeler to the OnDisconnect event.
        /// A event listener is a method, that are called when a event occur.
        /// In this instance the handler that are registered will be called, when the connection is disconnected.
        /// The registered method must have this signrature:
        /// delegate void OnDisconnect (object sender, string message)
        /// </summary>
        /// <param name="disconnectHandler">The delegate that will be called when the event is triggered</param>
        public void AddOnDisconnect(DisconnectEventHandler disconnectHandler) {
            _onDisconnect += disconnectHandler;
        }
     
        private void fireMessage(Message message) {
            if (_onMessage != null) _onMessage(this, message);            
        }

        private void fireDisconnected(string message) {
            // Handlers receive an empty string instead of a null message.
            if (_onDisconnect != null) _onDisconnect(this, message ?? "");
        }
        
        internal Connection( ServerEndpoint endpoint, string joinKey, Dictionary<string, string> joinData, Callback<Connection> connectedCallback, Callback<PlayerIOError> errorCallback, bool useSecureConnection) {            
            EndPoint ipEndpoint = getEndpoint(endpoint);            
            // The socket is IPv4 only, so the server address must resolve to an IPv4 address.
            Socket s = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            // Declared before assignment so each delegate can unsubscribe itself and the other
            // one.
            MessageReceivedEventHandler msgHandler = null;
            DisconnectEventHandler disconnectHandler = null;

            msgHandler = delegate(object sender, Message m) {
                if (m.Type == "playerio.joinresult") {
                    // Both handlers are removed as soon as the join result arrives, so later
                    // messages are not inspected and a later disconnect is no longer reported as a
                    // join error.
                    OnDisconnect -= disconnectHandler;
                    OnMessage -= msgHandler;
                    // Join result values: index 0 is success, 1 the error code, 2 the error text.
                    if (!m.GetBoolean(0)) {
                        PlayerIOError er = new PlayerIOError((ErrorCode)m.GetInt(1), m.GetString(2));
                        if(errorCallback != null) {                            
                            errorCallback(er);
                        } else {
                            // Without an error callback, the error is thrown on whichever thread
                            // delivered the message.
                            throw er;
                        }
                    } else {
                        // Set before the callback so it already sees a connected instance. On
                        // success connectedCallback must not be null.
                        Connected = true;
                        connectedCallback(this);
                    }
                }
            };

            // A disconnect before any join result is reported as a network issue.
            disconnectHandler = delegate(object o, string m) {
                OnDisconnect -= disconnectHandler;
                OnMessage -= msgHandler;
                PlayerIOError er = new PlayerIOError(ErrorCode.NetworkIssue, m);                
                if(errorCallback != null) {                    
                    errorCallback(er);
                } else {
                    throw er;
                }
            };

            if (SocketConnection.UseAsynchronousSockets) {
                SocketAsyncEventArgs args = new SocketAsyncEventArgs();
                args.RemoteEndPoint = ipEndpoint;
                EventHandler<SocketAsyncEventArgs> connected = delegate {
                    if (args.SocketError == SocketError.Success) {
                        // Handlers are attached only after the connect succeeds and before the
                        // join is sent, so the join result cannot be missed.
                        OnDisconnect += disconnectHandler;
                        OnMessage += msgHandler;
                        sendJoin(s,  ipEndpoint, joinKey, joinData, useSecureConnection);
                    } else {
                        s.Close();
                        socketConnectError(errorCallback, args.SocketError);
                    }
                };
                args.Completed += connected;
                // ConnectAsync returns false when it completed at once, and then raises no Completed.
                if (!s.ConnectAsync(args)) connected(s, args);
            } else {
                // Runs the blocking connect on a pool thread so the constructor returns at once.
                // Connect errors are then reported on that thread.
                ThreadPool.QueueUserWorkItem(delegate {
                    try {
                        s.Connect(getEndpoint(endpoint));
                    } catch (SocketException se) {
                        s.Close();
                        socketConnectError(errorCallback, se.SocketErrorCode);
                        return;
                    }
                    OnDisconnect += disconnectHandler;
                    OnMessage += msgHandler;
                    sendJoin(s, ipEndpoint, joinKey, joinData, useSecureConnection);
                });
            }
        }

        private static void socketConnectError(Callback<PlayerIOError> errorCallback, SocketError socketError) {
            // For example, a refused connection is reported as "Unable to connect,
            // errorcode=ConnectionRefused".
            PlayerIOError er = new PlayerIOError(ErrorCode.GeneralError, "Unable to connect, errorcode=" + socketError);
            if (errorCallback != null) {
                errorCallback(er);
            } else {
                throw er;
            }
        }

        private static EndPoint getEndpoint(ServerEndpoint endpoint) {
            IPAddress ipAddress;
            // A literal IP is used as is, and a host name takes the first IPv4 address DNS returns,
            // for the IPv4 socket.
            if (!IPAddress.TryParse(endpoint.Address, out ipAddress)) {
                IPHostEntry hostEntry = Dns.GetHostEntry(endpoint.Address);
                if (hostEntry == null) throw new Exception("Unable to get ip address for: " + endpoint.Address);
                ipAddress = Array.Find(hostEntry.AddressList, a => a.AddressFamily == AddressFamily.InterNetwork) ?? hostEntry.AddressList[0];
            }
            return new System.Net.IPEndPoint(ipAddress, endpoint.Port);
        }
        private void sendJoin(Socket s, EndPoint endpoint, string joinKey, Dictionary<string, string> joinData, bool useSecureConnection)
        {
            con = new MsgConnection() { Owner = this };
            con.Setup(s, endpoint, null, 0, 0, useSecureConnection);
            // The protocol selection must precede the join message.
            con.SendProtocolSelection(PIOProtocol.Binary);

            // Join data follows the join key as alternating key and value strings. For example,
            // key "k" with {"room":"a"} gives the values k, room, a.
            Message m = Message.Create("join", joinKey);
            if (joinData != null) {
                foreach (var kvp in joinData) {
                    m.Add(kvp.Key);
                    m.Add(kvp.Value);
                }
            }
            Send ( m);
        }

        /// <summary>
        /// Disconnect this connection
        /// </summary>
        public void Disconnect()
        {
            Connected = false;
            con.Disconnect();
        }

        /// <summary>
        /// Sends a message over this connection.
        /// </summary>
        /// <param name="message">The message to send</param>
        public void Send(Message message)
        {
            con.Send(message);
        }

        /// <summary>
        /// Creates a message from the parameters specified and sends it over this connection.
        /// </summary>
        /// <param name="type">The message type</param>
        /// <param name="parameters">Objects to be added to the message, it will be added in the array that can be accessed with message[n]</param>
        public void Send(string type, params object[] parameters) {
            con.Send(Message.Create(type, parameters));
        }

        private class MsgConnection : ProtocolConnection
        {
            private List<Message> queue;

            public Connection Owner;

            public override void GotMessage(Message message)
            {
                if (queue != null) {
                    lock (this) {
                        if (queue == null) { GotMessage(message); } else { queue.Add(message); }
                    }
                } else Owner.fireMessage(message);
            }

            /// <summary>
            /// Connected is cleared before handlers run, so they observe a disconnected instance.
            /// </summary>
            public override void Disconnected(SocketError error, string message) { Owner.Connected = false; Owner.fireDisconnected(message ?? ""); }
        }

    }
}
