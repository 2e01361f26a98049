/*
 * Owns one socket and moves bytes both ways. Setup wraps the socket in a stream, optionally
 * secured by a client TLS handshake, then starts either a chain of asynchronous reads or a
 * background thread of blocking reads, and each filled buffer goes to the abstract ReceivedBytes.
 * Sends are queued under a lock on sendQueue and written one batch at a time, with isSendPaused
 * keeping a single write in flight and holding data until the handshake is done. Disconnect queues
 * a null marker so earlier data still goes out, and failures lead to shutdown, which runs once,
 * closes everything and calls Disconnected.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Runtime.Remoting;
using System.Threading;
using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
	abstract class SocketConnection : MarshalByRefObject
	{
		public abstract void ReceivedBytes(byte[] buffer, int start, int count);
		public abstract void Disconnected(System.Net.Sockets.SocketError error, string message);

        /// <summary>
        /// This is static, so the choice between callback-driven I/O and a blocking read thread
        /// applies to every connection in the process.
        /// </summary>
        public static bool UseAsynchronousSockets = true;

		private bool wasDisconnectCalled = false;
		
		/// <summary>
		/// One buffer is reused for every read. Both receive paths start the next read only after
		/// ReceivedBytes returns, so its contents are never overwritten while in use.
		/// </summary>
		private byte[] receiveBuffer = new byte[65536];
		/// <summary>
		/// Also serves as the lock object for the send state. A null entry is the stop marker
		/// queued by Disconnect.
		/// </summary>
		private Queue<Message.ByteSegment> sendQueue = new Queue<Message.ByteSegment>();
		private int MaxOutstandingPackets = 200;

		protected bool IsDebugEnabled = false;

		/// <summary>
		/// This method will disconnect from the remote host and trigger the Disconnected callback once the disconnect is complete.
		/// The connection is no long usable once Disconnected has been called.
		/// </summary>
		public void Disconnect()
		{
			// The marker goes behind anything already queued, so pending data is written before
			// sendFromQueue reaches the marker and calls shutdown. The flag also stops new reads
			// from being started.
			lock (sendQueue)
			{
                sendQueue.Enqueue(null); // Put a stop marker in the queue.
				wasDisconnectCalled = true;
			}	
			sendFromQueue();
		}

		protected void LogDebug(string message)
        {
        }

		protected void LogDebug(string message, Exception e)
		{
		}

		protected void LogWarn(string message, Exception e)
		{
		}

		/// <summary>
		/// Returns the EndPoint for the remote host.
		/// </summary>
		public EndPoint RemoteEndPoint
		{
			get
			{
				return remoteEndPoint;
			}
		}


		/// <summary>
		/// Returns true if the connection is still connected.
		/// </summary>
		public bool IsConnected
		{
			get
			{
                int isCon = isConnected;
                // isConnected is changed with Interlocked.Exchange in shutdown; the full fence
                // keeps later memory reads from being moved ahead of this one.
                Thread.MemoryBarrier();
                return isCon != 0;
			}
		}

		static int errorCounter = 0;
        /// <summary>
        /// Reports an error on a thread-pool thread through the PlayerIO error channel and swallows
        /// any failure while doing so. The counter is static, so its limit of three is shared by
        /// every connection in the process.
        /// </summary>
        void saveError(string message, Exception e)
        {
            // Don't try too many times
            if (errorCounter++ < 3)
            {
                ThreadPool.QueueUserWorkItem(delegate(object param0)
                {
                    try
                    {
                        
                        LogWarn(message, e);
                        var source = "PlayerIOClient.SocketLibrary";
                        var channel = PlayerIO.GetChannel();
                        channel.WriteError(source, e.Message, Environment.MachineName, e.StackTrace, null);
                    }
                    catch
                    {
                    }
                });
            }
        }

		/// <summary>
		/// Holds 1 while open and 0 before Setup and after shutdown. It is an int so shutdown can
		/// swap it atomically.
		/// </summary>
		private int isConnected;
		private bool socketIsClosed;
		private Socket socket;
		private Stream stream;
		private EndPoint remoteEndPoint;

		/// <summary>
		/// While this is true, sendFromQueue leaves data queued. Setup sets it until the handshake
		/// is done, and each write sets it until that write completes.
		/// </summary>
		private bool isSendPaused = false;
		/// <summary>
		/// Initial bytes already read from the socket are handed to ReceivedBytes before the stream
		/// exists, so anything it sends waits in the queue until after the handshake. An exception
		/// there is reported but does not close the connection.
		/// </summary>
		public void Setup(Socket socket, EndPoint remoteEndPoint, byte[] initialBytes, int initialBytesStart, int initialBytesCount, bool useSecureConnection)
		{
			if (IsDebugEnabled)
				LogDebug("Connection setup from " + remoteEndPoint);

			this.socket = socket;
			this.remoteEndPoint = remoteEndPoint;

			isConnected = 1;
            isSendPaused = true;

			if (initialBytes != null)
			{
				try
				{
					ReceivedBytes(initialBytes, initialBytesStart, initialBytesCount);
				}
				catch (Exception e)
				{
					saveError("Initial SocketConnection.ReceivedBytes ERROR: " + e.Message + ", Appdomain@ " + AppDomain.CurrentDomain.FriendlyName, e);		
				}
			}

            // NetworkStream requires a blocking socket.
            this.socket.Blocking = true;
			stream = new NetworkStream(this.socket);

			SocketUtil.SetKeepAlive(socket);
			socket.NoDelay = true;

			if (useSecureConnection)
			{
				try
				{
					LogDebug("client ssl handshake started");
					string targetHost = "*.gameservice.example";
					// The plain stream is replaced by the TLS stream only after authentication
					// succeeds, either here or in authenticateAsClientComplete. A failure in
					// either place shuts the connection down.
					SslStream sslStream = new SslStream(stream, false, new RemoteCertificateValidationCallback(isValidCertificate));
					if (UseAsynchronousSockets)
					{
						sslStream.BeginAuthenticateAsClient(targetHost, authenticateAsClientComplete, sslStream);
					}
					else
					{
						sslStream.AuthenticateAsClient(targetHost);
						stream = sslStream;
						LogDebug("client ssl handshake completed");
						startCommunicatingWithServerPostSslHandshake();
					}
				}
				catch(Exception e)
				{
					shutdown(SocketError.SocketError, "client ssl handshake failed. " + e.GetType().Name + ' ' + e.Message);
				}
			}
			else
			{
				startCommunicatingWithServerPostSslHandshake();
			}
		}

		private bool isValidCertificate(object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
		{
			return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
		}

		/// <summary>
		/// In asynchronous mode, receiveCallback calls back in here for the next read, forming a
		/// chain; in blocking mode, the loop thread calls it repeatedly. After Disconnect it starts
		/// no new read but leaves the connection up until the send side reaches the stop marker.
		/// </summary>
		private void startNextReceive()
		{
			if (IsConnected)
			{
				if (!wasDisconnectCalled)
				{
                    try
                    {
                        if (UseAsynchronousSockets)
                        {
                            stream.BeginRead(receiveBuffer, 0, receiveBuffer.Length, receiveCallback, null);
                        }
                        else
                        {
                            int byteRead = stream.Read(receiveBuffer, 0, receiveBuffer.Length);
                            if (byteRead == 0)
                            {
                                shutdown(SocketError.Fault, "Read returned 0.");
                            }
                            else
                            {
                                receiveFinish(byteRead);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        shutdown(GetSocketError(e), "Read failed. " + e.GetType().Name + ' ' + e.Message);
                    }
				}
			}
			else
			{
				shutdown(SocketError.NotConnected, "IsConnected=false in startNextReceive");
			}
		}

		private void receiveCallback(IAsyncResult ar)
		{
			try
			{
				Exception endReadException = null;
				int receivedBytes = 0;
				try
				{
					receivedBytes = stream.EndRead(ar);
				}
				catch(Exception e)
				{
					endReadException = e;
				}

				// readError becomes Success only when EndRead succeeded and the connection is
				// still open. A zero-byte read means the peer closed its side.
				SocketError readError = SocketError.NotConnected;
				string message = "not connected";
				if (endReadException == null)
				{
					if (IsConnected)
					{
						readError = SocketError.Success;
						if (receivedBytes == 0)
						{
							readError = SocketError.Disconnecting;
							message = "receivedBytes == 0";
						}
					}
				}
				else
				{
					readError = GetSocketError(endReadException);
					message = "EndRead failed. " + endReadException.GetType().Name + ' ' + endReadException.Message;
				}

				if (receivedBytes == 0 || readError != SocketError.Success)
				{
					shutdown(readError, message);
				}
				else
				{
					receiveFinish(receivedBytes);
					startNextReceive();
				}
			}
			catch (Exception e)
			{
				shutdown(GetSocketError(e), "receiveCallback failed. " + e.GetType().Name + ' ' + e.Message);
			}
		}

		private void receiveFinish(int read)
		{
			// An exception thrown by ReceivedBytes is reported, and the read loop carries on.
			Bandwidth.Received(read, 0);

			try
			{
				ReceivedBytes(receiveBuffer, 0, read);
			}
			catch (Exception e)
			{
				saveError("SocketConnection.ReceivedBytes ERROR: " + e.Message + ", Appdomain: " + AppDomain.CurrentDomain.FriendlyName, e);
			}
		}

		private void shutdown(SocketError errorCode, string message)
		{
			// Make sure we only shutdown once
			if (Interlocked.Exchange(ref isConnected, 0) == 0)
			{
				return;
			}

			if (IsDebugEnabled)
				LogDebug("Connection from " + remoteEndPoint + " was closed. Errorcode: " + errorCode + ", message: " + message);

			if (!socketIsClosed)
			{
				// Each close step has its own try, so a failure in one still lets the others and
				// the Disconnected callback run.
				try
				{
					stream.Close();
				}
				catch
				{
				}

				try
				{
					socket.Disconnect(false);
				}
				catch
				{
				}

				try
				{
					socket.Close();
				}
				catch
				{
				}
			}

			Bandwidth.Closed();

			try
			{
				Disconnected(errorCode, message);
			}
			catch
			{
			}
		}

		public void SendBytes(byte[] bytes)
		{
			SendBytes(bytes, 0, bytes.Length);
		}

		public void SendBytes(byte[] bytes, int start, int count)
		{
			// Never put more than x packets in the outstanding queue - this should never happen, unless there is a real problem
			// with the connection
			if (sendQueue.Count >= MaxOutstandingPackets)
			{
				// At the limit the connection is closed and these bytes are dropped, rather than
				// letting the queue grow.
				shutdown(SocketError.IOPending, "connection was dropped because there were too many outstanding packets");
				return;
			}

            if (IsDebugEnabled)
				LogDebug("SendBytes count = " + count);

			lock (sendQueue)
			{
                sendQueue.Enqueue(new Message.ByteSegment(bytes, start, count));				
            }
			sendFromQueue();
		}

		/// <summary>
		/// Takes segments from the head of the queue until about 1 MiB is gathered, stopping at a
		/// stop marker, and writes them as one buffer. For example, with segments of 600,000 and
		/// 500,000 bytes, the total after the first is below 1,048,576, so the loop continues;
		/// after the second it is 1,100,000 and the loop stops, so both are merged into one write.
		/// If nothing was gathered, the marker was at the head, and the result is shutdown.
		/// </summary>
		private void sendFromQueue()
		{
			if (!IsConnected)
			{
				return;
			}
			try
			{
                var byteBuffer = new List<Message.ByteSegment>();
                int bytecount = 0;

				lock (sendQueue)
				{				
					if (isSendPaused || sendQueue.Count == 0)
					{
						return;
					}

					// Set under the lock so that only one caller starts a write.
					isSendPaused = true;
                    do
                    {
                        Message.ByteSegment buffer = sendQueue.Peek();

                        if (buffer == null)
                        {
                            // Aha, its a disconnect command
                            break;
                        }

                        byteBuffer.Add(sendQueue.Dequeue());
                        bytecount += buffer.Count;
                    }
                    while (sendQueue.Count > 0 && bytecount < 1 * 1048576);
				}

				Message.ByteSegment buf = null;

                if (byteBuffer.Count == 1)
                {
                    buf = byteBuffer[0];
                }
                else if (byteBuffer.Count > 1)
                {
                    // Merge byte buffers
                    byte[] directBuffer = new byte[bytecount];
                    int idx = 0;
                    foreach (var pendingBuf in byteBuffer)
                    {
                        Buffer.BlockCopy(pendingBuf.Array, pendingBuf.Start, directBuffer, idx, pendingBuf.Count);
                        idx += pendingBuf.Count;
                    }
                    buf = new Message.ByteSegment(directBuffer);
                }
				
				if (buf == null)
				{
					shutdown(SocketError.Disconnecting, "Disconnect");
				}
				else
				{
                    // In blocking mode the write finishes here, and the method recurses to drain
                    // the rest of the queue.
                    if (!UseAsynchronousSockets)
                    {
                        stream.Write(buf.Array, buf.Start, buf.Count);
                        Bandwidth.Sent(buf.Count, 0);

                        isSendPaused = false;
                        sendFromQueue();

                    }
                    else
                    {
                        stream.BeginWrite(buf.Array, buf.Start, buf.Count, sentCallback, buf);					
                    }
				}
			}
			catch (Exception e)
			{
				shutdown(GetSocketError(e), "BeginWrite failed. " + e.GetType().Name + ' ' + e.Message);
			}
		}

		private void sentCallback(IAsyncResult ar)
		{
			try
			{
				Message.ByteSegment buf = (Message.ByteSegment)ar.AsyncState;
				try
				{
					stream.EndWrite(ar);
					Bandwidth.Sent(buf.Count, 0);
				}
				catch (Exception e)
				{
					shutdown(GetSocketError(e), "EndWrite failed. " + e.GetType().Name + ' ' + e.Message);
				}

				// A failed write has already run shutdown, which cleared IsConnected, so no
				// further send starts.
				if (IsConnected)
				{
					isSendPaused = false;
					sendFromQueue();
				}
			}
			catch (Exception e)
			{
				shutdown(GetSocketError(e), "error in sentCallback. " + e.GetType().Name + ' ' + e.Message);
			}
		}

		private TrafficMonitor _bandwidth;
		/// <summary>
		/// Any TrafficMonitor can be set here. GetBandwidthSnapshot works only with a
		/// BandwidthMonitor and returns null otherwise.
		/// </summary>
		public TrafficMonitor Bandwidth
		{
			get
			{
				// By default this lazily creates a BandwidthMonitor with a one-second window.
				return _bandwidth ?? (_bandwidth = new BandwidthMonitor(TimeSpan.FromSeconds(1)));
			}
			set
			{
				this._bandwidth = value;
			}
		}

		public BandwidthMonitor.Snapshot GetBandwidthSnapshot()
		{
			var bandwidthMonitor = Bandwidth as BandwidthMonitor;
			if (bandwidthMonitor == null)
				return null;
			return bandwidthMonitor.GetSnapshot();
		}

		private void authenticateAsClientComplete(IAsyncResult ar)
		{
			try
			{
				SslStream sslStream = (SslStream)ar.AsyncState;
				sslStream.EndAuthenticateAsClient(ar);
				stream = sslStream;
				LogDebug("client ssl handshake completed");
				startCommunicatingWithServerPostSslHandshake();
			}
			catch (Exception e)
			{
				shutdown(SocketError.SocketError, "client ssl handshake failed. " + e.GetType().Name + ' ' + e.Message);
			}
		}

		/// <summary>
		/// Clears the send pause set in Setup, starts reading and sends anything queued in the
		/// meantime. It returns early if shutdown already ran, for example after a failed
		/// handshake. The blocking-mode read thread is a background thread, so it does not keep the
		/// process alive.
		/// </summary>
		private void startCommunicatingWithServerPostSslHandshake()
		{
			if (IsConnected == false)
				return;						

			isSendPaused = false;
			if (UseAsynchronousSockets)
			{
                startNextReceive();
				sendFromQueue();
			}
			else
			{
				new Thread(delegate()
				{
					while (IsConnected)
					{
						startNextReceive();
					}
				}) { IsBackground = true }.Start();
				sendFromQueue();
			}
		}

		/// <summary>
		/// Looks for a SocketException in the exception and its direct inner exception, and falls
		/// back to SocketError.SocketError when neither is one.
		/// </summary>
		private static SocketError GetSocketError(Exception e)
		{
			SocketException se = e as SocketException;
			if (se == null)
			{
				se = e.InnerException as SocketException;
			}

			if (se == null)
			{
				return SocketError.SocketError;
			}
			else
			{
				return se.SocketErrorCode;
			}
		}
	}
}
