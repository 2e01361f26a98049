using System;
using System.IO;
using System.Text;

namespace PlayerIOClient.Internal {
	/// <summary>
	/// Strips websocket framing from received bytes, unmasks payloads and passes them to the
	/// wrapped deserializer; a ping payload is echoed back as a pong instead.
	/// </summary>
	internal class WebsocketDeserializer : Deserializer {

		/// <summary>
		/// Ten spare bytes at the front of each outgoing buffer, enough for the largest header (2 +
		/// 8 length bytes), so framing never moves the payload.
		/// </summary>
		static byte[] websocketPadding = new byte[10];
		Deserializer underlyingDeserializer;
		int maskIndex = 0;
		byte[] mask = new byte[4];
		int expectedBytes = 0;
		MemoryStream pingReply;
		bool pong;
		MemoryStream leftover;

		public WebsocketDeserializer(Deserializer underlyingDeserializer) {
			this.underlyingDeserializer = underlyingDeserializer;
		}

		public override void Deserialize(byte[] buffer, int start, int count, MessageConnection messageHandler) {
			//Add/use leftover data from the last receive
			if (this.leftover != null) {
				this.leftover.Write(buffer, start, count);
				// Leftover plus new bytes form one array, so a header split across receives is
				// parsed whole.
				buffer = this.leftover.ToArray();
				this.leftover = null;
				start = 0;
				count = buffer.Length;
			}
			int end = start + count;
			while (count > 0) {
				//Start new message
				if (expectedBytes == 0) {
					//Read header
					// A masked frame has a 4-byte mask key after its length.
					int maskBytes = count >= 2 && (buffer[start + 1] & 128) != 0 ? 4 : 0;
					if (count >= 2 + maskBytes) {
						//Check op code
						int opcode = buffer[start] & 0x0f;
						switch (opcode) {
							default:
								// Opcodes other than 0, 1, 2, 8, 9 and 10 end decoding with an
								// exception.
								throw new ApplicationException("Unkown websocket opcode: " + opcode);
							case 0: //Cont. frame
							case 1: //Text message
							case 2: //Binary message
								int bytes = buffer[start + 1] & 127;
								int i = start + 2;
								if (bytes == 126 || bytes == 127) {
									//Long message
									if (bytes == 126 && count >= 4 + maskBytes) {
										// The extended length is big-endian; reversing in place
										// turns it into BitConverter's little-endian order, e.g.
										// 0x01 0x00 gives 256.
										Array.Reverse(buffer, start + 2, 2);
										bytes = BitConverter.ToUInt16(buffer, start + 2);
										i = start + 4;
									}
									else if (bytes == 127 && count >= 10 + maskBytes) {
										Array.Reverse(buffer, start + 2, 8);
										ulong longLength = BitConverter.ToUInt64(buffer, start + 2);
										// Larger lengths would overflow the int expectedBytes
										// count.
										if (longLength > int.MaxValue) {
											throw new ApplicationException("Websocket frame length too large: " + longLength);
										}
										bytes = (int)longLength;
										i = start + 10;
									}
									else {
										//Save for later
										this.leftover = new MemoryStream(count);
										this.leftover.Write(buffer, start, count);
										return;
									}
								}

								//Is this a ping reply?
								if (this.pingReply != null) {
									// The pong copies the ping's length byte with the mask bit
									// cleared, so its payload goes out unmasked.
									byte pingReplyHeader = (byte)(buffer[start + 1] & 127);
									this.pingReply.WriteByte(pingReplyHeader);
									// The length bytes were reversed above, so they are written
									// again in network order.
									if (pingReplyHeader == 126) {
										this.pingReply.Write(BigEndianBitConverter.GetBytes((ushort)bytes), 0, 2);
									} else if (pingReplyHeader == 127) {
										this.pingReply.Write(BigEndianBitConverter.GetBytes((ulong)bytes), 0, 8);
									}
								}

								//Handle mask key, read next 4 bytes of header
								if ((buffer[start + 1] & (1 << 7)) != 0) {
									// The header checks above counted the 4 bytes of the mask key.
									Array.Copy(buffer, i, mask, 0, 4);
									start = i + 4;
								}
								else {
									start = i;
								}

								count = end - start;
								expectedBytes = bytes;
								maskIndex = 0;
								// On to the payload part below, which also ends a frame with no payload.
								break;
							case 8:
								//Connection close
								messageHandler.Disconnect();
								return;
							case 9:
								//Ping, build pong answer
								pingReply = new MemoryStream();
								//write pong frame
								pingReply.WriteByte(138);
								// A ping shares the data frame path; pingReply being set sends its
								// payload to the pong.
								goto case 0;
							case 10:
								//Pong, a client's keep-alive: its payload is dropped
								pong = true;
								goto case 0;
						}
					}
					else {
						//Save for later
						this.leftover = new MemoryStream(count);
						this.leftover.Write(buffer, start, count);
						return;
					}
				}

				// Stops at the frame end, so the next frame header in this buffer is not unmasked.
				int partLen = Math.Min(end, start + expectedBytes);
				//Handle received data
				for (int i = start; i < partLen; i++) {
					//Handle data mask
					buffer[i] ^= mask[maskIndex++ % 4];
				}

				//Update stats
				int handled = partLen - start;
				expectedBytes -= handled;

				//Send data to underlying deserializer through messageHandler for batching and correct message size
				if (this.pingReply != null)
				{
					// The pong is sent once the frame ends.
					this.pingReply.Write(buffer, start, handled);
					if(expectedBytes == 0)
					{
						//Send the pong and clear it, as the message is complete, and the next message should be handled normally
						messageHandler.SendBytes(this.pingReply.ToArray());
						this.pingReply = null;
					}
				}
				else if (pong) {
					pong = expectedBytes > 0;
				}
				else { 
					// A frame split across receives reaches the wrapped deserializer in several
					// pieces.
					underlyingDeserializer.Deserialize(buffer, start, handled, messageHandler);
				}

				start = partLen;
				count = end - start;
			}
		}

		//Frames the given message with a websocket frame
		internal static Message.ByteSegment Frame(SerializationMemoryStream writer, Message message, BinarySerializer serializer, out Message.ByteSegment serializedMessage) {
			//Write padding
			writer.Write(websocketPadding);

			// The message follows the 10 padding bytes; len excludes them.
			serializer.Serialize(message, writer);
			var buffer = writer.GetBytes();
			int len = (int)writer.Position - websocketPadding.Length;
			serializedMessage = new Message.ByteSegment(buffer, websocketPadding.Length, len);

			return frame(buffer, len);
		}

		internal static Message.ByteSegment Frame(SerializationMemoryStream writer, Message.ByteSegment serializedMessage) {
			//Write padding
			writer.Write(websocketPadding);

			//Write original messages
			writer.Write(serializedMessage.Array, serializedMessage.Start, serializedMessage.Count);

			//Get array and do framing
			return frame(writer.GetBytes(), serializedMessage.Count);
		}

		/// <summary>
		/// Writes the smallest header right before the payload at offset 10 and returns the slice
		/// from the header on. 130 is FIN with the binary opcode, unmasked. E.g. 300 bytes: header
		/// at 6, 126 then two length bytes, 304 bytes in all.
		/// </summary>
		private static Message.ByteSegment frame(byte[] bytes, int bytesWritten) {
			if (bytesWritten < 126) {
				bytes[8] = 130;
				bytes[9] = (byte)bytesWritten;
				return new Message.ByteSegment(bytes, 8, bytesWritten + 2);
			}

			if (bytesWritten <= ushort.MaxValue) {
				var lengthBytes = BigEndianBitConverter.GetBytes((ushort)bytesWritten);
				bytes[6] = 130;
				bytes[7] = 126;
				bytes[8] = lengthBytes[0];
				bytes[9] = lengthBytes[1];
				return new Message.ByteSegment(bytes, 6, bytesWritten + 4);
			}

			var larger = BigEndianBitConverter.GetBytes((ulong)bytesWritten);
			bytes[0] = 130;
			bytes[1] = 127;
			Array.Copy(larger, 0, bytes, 2, 8);
			return new Message.ByteSegment(bytes, 0, bytesWritten + 10);
		}
	}
}
