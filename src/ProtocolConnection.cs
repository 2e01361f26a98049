/*
 * Adds protocol selection on top of the message layer. While the protocol is Auto, the first
 * received byte chooses plain binary or one of two WebSocket framings, or an HTTP request is
 * parsed and then answered or upgraded through a WebSocket handshake. setProtocol keeps the
 * current protocol and its deserializer in step, and every later received chunk goes through that
 * deserializer with this connection as target. Send serializes a message once per framing and
 * stores the result on the message. The protocol must leave Auto, either through
 * SendProtocolSelection or through the peer's first byte, before anything can be sent.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Globalization;
using PlayerIOClient.Internal;

namespace PlayerIOClient.Internal
{
    abstract class ProtocolConnection : MessageConnection
    {
        /// <summary>
        /// Get the current protocol used by this connection
        /// </summary>
        public PIOProtocol CurrentProtocol
        {
            get
            {
                return _protocol;
            }
        }

        /// <summary>
        /// Starting in Auto means received bytes are inspected rather than deserialized until a
        /// protocol has been chosen.
        /// </summary>
        private PIOProtocol _protocol = PIOProtocol.Auto;

        /// <summary>
        /// The type initializer throws on big-endian hosts, so the first use of any class derived
        /// from this one fails there with a TypeInitializationException.
        /// </summary>
        static ProtocolConnection()
        {
            if (!BitConverter.IsLittleEndian)
            {
                throw new Exception("You can't run the socket library on big endian machines: we only currently support running on little endian machines.");
            }
        }

        /// <summary>
        /// The single protocol byte is queued ahead of any message, which matches the Auto receive
        /// path where the peer reads its first byte as the protocol. Passing false keeps a locally
        /// chosen protocol from raising OnAutoProtocolSelection.
        /// </summary>
        public void SendProtocolSelection(PIOProtocol newProtocol)
        {
            SendBytes(new byte[] { (byte)newProtocol });
            setProtocol(newProtocol, false);
        }

        /// <summary>
        /// One serializer per connection. For the Binary protocol it is used directly as the
        /// deserializer, and the WebSocket deserializers wrap it.
        /// </summary>
        BinarySerializer serializer = new BinarySerializer();

        /// <summary>
        /// Stays null until setProtocol picks one of the three framed protocols, and receivedBytes
        /// uses it only in those protocols.
        /// </summary>
        Deserializer deserializer;

        private void setProtocol(PIOProtocol newProtocol, bool isAutoSelection)
        {
            _protocol = newProtocol;
            switch (_protocol)
            {
                case PIOProtocol.Binary:
                    deserializer = serializer;
                    break;
                case PIOProtocol.WebsocketRfc6544Binary:
                    deserializer = new WebsocketDeserializer(serializer);
                    break;
                case PIOProtocol.WebsocketV76Base64:
                    deserializer = new Base64FrameDeserializer(serializer);
                    break;
            }
            if (isAutoSelection)
            {
                OnAutoProtocolSelection(newProtocol);
            }
        }

        /// <summary>
        /// Send a message to remote host
        /// </summary>
        public void Send(Message message)
        {
            // Counts one message here; the socket layer adds the byte count when the write
            // completes.
            Bandwidth.Sent(0, 1);
            Message.ByteSegment bytes = null;

            // Each framing has its own cache field on the message, so sending the same message
            // over several connections serializes it once per framing. When a framing is built
            // from scratch, the out argument also fills the binary cache, and the other framings
            // then reuse it.
            switch (CurrentProtocol)
            {
                case PIOProtocol.WebsocketRfc6544Binary:
                    if (message.SerializedCache_Websocket6455Binary == null)
                    {
                        using (SerializationMemoryStream ms = new SerializationMemoryStream())
                        {
                            if (message.SerializedCache_Binary == null)
                            {
                                message.SerializedCache_Websocket6455Binary = WebsocketDeserializer.Frame(ms, message, serializer, out message.SerializedCache_Binary);
                            }
                            else
                            {
                                message.SerializedCache_Websocket6455Binary = WebsocketDeserializer.Frame(ms, message.SerializedCache_Binary);
                            }
                        }
                    }
                    bytes = message.SerializedCache_Websocket6455Binary;
                    break;
                case PIOProtocol.WebsocketV76Base64:
                    if (message.SerializedCache_WebsocketV76Base64 == null)
                    {
                        using (SerializationMemoryStream ms = new SerializationMemoryStream())
                        {
                            if (message.SerializedCache_Binary == null)
                            {
                                message.SerializedCache_WebsocketV76Base64 = Base64FrameDeserializer.Frame(ms, message, serializer, out message.SerializedCache_Binary);
                            }
                            else
                            {
                                message.SerializedCache_WebsocketV76Base64 = Base64FrameDeserializer.Frame(ms, message.SerializedCache_Binary);
                            }
                        }
                    }
                    bytes = message.SerializedCache_WebsocketV76Base64;
                    break;
                case PIOProtocol.Binary:
                    if (message.SerializedCache_Binary == null)
                    {
                        using (SerializationMemoryStream ms = new SerializationMemoryStream())
                        {
                            serializer.Serialize(message, ms);
                            message.SerializedCache_Binary = new Message.ByteSegment(ms.GetBytes());
                        }
                    }
                    bytes = message.SerializedCache_Binary;
                    break;
                // Sending is refused while the framing is still undecided.
                case PIOProtocol.Auto:
                    throw new Exception("You can't send from a connection with Auto Protocol. First set the protcol to the desired type.");
            }
            // The cached segment may be a slice of a larger array, so start and count are passed
            // rather than the whole array.
            SendBytes(bytes.Array, bytes.Start, bytes.Count);
        }

        /// <summary>
        /// All received bytes will be forwarded to this method.
        /// </summary>
        public override void ReceivedBytes(byte[] buffer, int start, int count)
        {
            receivedBytes(buffer, start, count);
        }

        /// <summary>
        /// This method passes received bytes to the relevant deserializer instance.
        /// </summary>
        public void receivedBytes(byte[] buffer, int start, int count)
        {
            switch (CurrentProtocol)
            {
                case PIOProtocol.Binary:
                case PIOProtocol.WebsocketRfc6544Binary:
                case PIOProtocol.WebsocketV76Base64:
                    // A deserialization failure closes the connection rather than leaving the
                    // stream partly consumed.
                    try
                    {
                        deserializer.Deserialize(buffer, start, count, this);
                    }
                    catch (Exception e)
                    {
                        LogWarn("Unhandled exception while deserializing message from client@" + RemoteEndPoint + ", disconnecting.", e);
                        Disconnect();
                    }
                    break;
                case PIOProtocol.Auto:
                    // In Auto mode the first byte received picks the protocol. The rest of the
                    // buffer is dispatched again under the new protocol. An unknown byte throws
                    // out to the caller of ReceivedBytes.
                    // Once an HTTP request has begun, later bytes continue it.
                    PIOProtocol proto = httpRequest != null ? PIOProtocol.Http : (PIOProtocol)buffer[start];
                    switch (proto)
                    {
                        case PIOProtocol.Binary:
                        case PIOProtocol.WebsocketRfc6544Binary:
                        case PIOProtocol.WebsocketV76Base64:
                            setProtocol(proto, true);
                            // The rest of the chunk is dispatched again after the selector byte.
                            // For example, a 10-byte chunk whose first byte selects Binary sets
                            // the protocol and passes the other 9 bytes, from start + 1, to the
                            // binary deserializer. If the chunk holds only the selector byte,
                            // nothing more is processed until the next read.
                            if (count > 1)
                            {
                                receivedBytes(buffer, start + 1, count - 1);
                            }
                            break;
                        case PIOProtocol.Http:
                            // The whole chunk, first byte included, belongs to the request text.
                            handleHttp(buffer, start, count);
                            break;
                        default:
                            throw new Exception("Invalid protocol received");
                    }
                    break;
            }
        }

        /// <summary>
        /// Accumulates one request across reads. Once set, it routes every later Auto-mode chunk to
        /// handleHttp, and it is never cleared.
        /// </summary>
        HTTPRequest httpRequest;

        private void handleHttp(byte[] buffer, int start, int count)
        {
            if (httpRequest == null)
            {
                httpRequest = new HTTPRequest();
            }

            // AddBytes reports whether the request is complete; until it is, the method returns
            // and waits for more bytes. Header names are always looked up in lower case.
            if (httpRequest.AddBytes(buffer, start, count))
            {
                string upgradeType = "";
                // Only an Upgrade header equal to websocket, compared ignoring case, starts a
                // handshake; any other complete request is offered to GetHttpReply.
                if (httpRequest.Headers.TryGetValue("upgrade", out upgradeType) && string.Compare(upgradeType, "websocket", true) == 0)
                {
                    using (MemoryStream ms = new MemoryStream(2048))
                    {
                        // UTF8Encoding(false) writes no byte order mark, which would otherwise
                        // come before the status line.
                        using (StreamWriter writer = new StreamWriter(ms, new UTF8Encoding(false)))
                        {
                            var headers = httpRequest.Headers;

                            writer.WriteLine("HTTP/1.1 101 WebSocket Protocol Handshake");
                            writer.WriteLine("Upgrade: websocket");
                            writer.WriteLine("Connection: Upgrade");
                            if (headers.ContainsKey("origin"))
                            {
                                writer.WriteLine("Sec-WebSocket-Origin: " + headers["origin"]);
                            }
                            writer.WriteLine("Sec-WebSocket-Location: ws://" + headers["host"] + httpRequest.Resource);
                            string selectedProtocol = null;
                            if (headers.TryGetValue("sec-websocket-protocol", out selectedProtocol))
                            {
                                writer.WriteLine("Sec-WebSocket-Protocol: " + selectedProtocol);
                            }
                            if (headers.ContainsKey("sec-websocket-key"))
                            {
                                // Seems to be websocket v13 (RFC6544)
                                var challenge = headers["sec-websocket-key"] + "258EAFA5-E914-47DA-95CA-C5AB0DC85B11";
                                // The accept value is the Base64 of the SHA-1 hash of the client
                                // key joined with the fixed GUID from the WebSocket standard.
                                // setProtocol then leaves Auto, so later bytes from this client go
                                // to the WebSocket deserializer.
                                var guidSignature = Convert.ToBase64String(SHA1.Create().ComputeHash(Encoding.UTF8.GetBytes(challenge)));

                                writer.WriteLine("Sec-WebSocket-Accept: " + guidSignature);
                                writer.WriteLine("");
                                writer.Flush();

                                setProtocol(PIOProtocol.WebsocketRfc6544Binary, true);
                            }
                            else
                            {
                                // Seems to be older websocket v76, draft-ietf-hybi-thewebsocketprotocol-02
                                writer.WriteLine("");
                                writer.Flush();

                                // Get Server reply. ref: 5.2 Protocol Step-by-Step

                                byte[] challengeResponse = new byte[16];
                                // The 16-byte challenge holds key1's number in bytes 0-3, key2's
                                // number in bytes 4-7 and the first 8 body bytes in bytes 8-15.
                                // Its MD5 hash is written as raw bytes after the blank line that
                                // ends the headers.
                                httpRequest.Body.Read(challengeResponse, 8, 8);

                                addKeyBytes(challengeResponse, 0, headers["sec-websocket-key1"]);
                                addKeyBytes(challengeResponse, 4, headers["sec-websocket-key2"]);

                                byte[] finalBytes = MD5.Create().ComputeHash(challengeResponse);
                                ms.Write(finalBytes, 0, finalBytes.Length);

                                setProtocol(PIOProtocol.WebsocketV76Base64, true);
                            }

                            // The headers and, for the older handshake, the hash go out in one
                            // send.
                            SendBytes(ms.ToArray());
                        }
                    }
                }
                else
                {
                    HTTPReply reply = GetHttpReply(httpRequest);
                    if (reply != null)
                    {
                        using (MemoryStream ms = new MemoryStream(2048))
                        {
                            using (StreamWriter writer = new StreamWriter(ms))
                            {
                                writer.WriteLine("HTTP/1.1 200 OK");

                                // These assignments overwrite any headers of the same name that
                                // the reply already set. Content-Length is the byte length of
                                // Content.
                                reply.Headers["Cache-Control"] = "private";
                                reply.Headers["Content-Type"] = reply.ContentType;
                                reply.Headers["Server"] = "GameServer";
                                reply.Headers["Connection"] = "close";
                                // The "R" format gives the RFC 1123 date form used in HTTP
                                // headers.
                                reply.Headers["Date"] = DateTime.UtcNow.ToString("R", CultureInfo.InvariantCulture);
                                reply.Headers["Content-Length"] = reply.Content.Length.ToString();

                                foreach (var kvp in reply.Headers)
                                {
                                    writer.Write(kvp.Key);
                                    writer.Write(": ");
                                    writer.WriteLine(kvp.Value);
                                }

                                writer.WriteLine();
                                writer.Flush();

                                ms.Write(reply.Content, 0, reply.Content.Length);

                                SendBytes(ms.ToArray());
                            }
                        }
                    }
                    // Disconnect queues its stop marker behind the reply, so the reply bytes are
                    // written before the socket closes. The connection closes after every plain
                    // HTTP request, whether it was answered or not.
                    Disconnect();
                }
            }
        }

        /// <summary>
        /// Computes one 32-bit number for the older handshake from a key header and writes it
        /// big-endian into four bytes at position. For example, the key "1 2a 3" has the digits
        /// "123" and two spaces, which gives 123 / 2 = 61 with the remainder dropped, written as 00
        /// 00 00 3D.
        /// </summary>
        private void addKeyBytes(byte[] challengeResponse, int position, string key)
        {
            // Ref: 5.2 Protocol Step-by-Step

            // 2. Let numbers be an array of integers. This array will be filled with values in the five
            // following steps. At the end of these steps numbers will contain exactly two integers.
            // 3. Let chars be an array of characters, initialized to the empty string. This array will be filled
            // with characters in the five following steps. At the end of these steps chars will contain
            // exactly three characters.
            // 4. Read a character from s, and append it to a string called digits, if it is a digit in the range
            // [0-9] (U+0030 to U+0039).
            //     - Note: The length of digits depends on the input s. If s is very large, this step will be repeated
            //             more times, and digits will get longer.
            char[] c = key.ToCharArray();

            long num = long.Parse(new string(Array.FindAll<char>(c, delegate(char arg) { return arg >= '0' && arg <= '9'; })));

            // 7. Count the number of spaces, spaces, in s.
            long spaces = Array.FindAll<char>(c, delegate(char arg) { return arg == ' '; }).Length;

            // 11. Divide number by spaces, quotient.
            int quotient = (int)(num / spaces);
            // BitConverter yields host order, which the static constructor guarantees is
            // little-endian, so the bytes are reversed into network order.
            byte[] bytes = BitConverter.GetBytes(quotient);
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(bytes);
            }
            Array.Copy(bytes, 0, challengeResponse, position, 4);
        }

        /// <summary>
        /// Called only after a protocol is chosen from received data; the base does nothing.
        /// </summary>
        public virtual void OnAutoProtocolSelection(PIOProtocol selectedProtocol)
        {

        }

        /// <summary>
        /// Subclasses return a reply for a plain HTTP request. A null reply, as here, closes the
        /// connection without sending a response.
        /// </summary>
        public virtual HTTPReply GetHttpReply(HTTPRequest request)
        {
            return null;
        }
    }
}
