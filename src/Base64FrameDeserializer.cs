using System;

namespace PlayerIOClient.Internal
{
    internal class Base64FrameDeserializer : Deserializer
    {
        /// <summary>
        /// Sixty-four base64 characters plus '=' at index 64, which marks padding. The markers 0
        /// and 255 are not in this table, so they cannot be mistaken for encoded data.
        /// </summary>
        static byte[] codex;
        static int[] inverseCodex;

        Deserializer underlyingDeserializer;
        bool inMessage;
        byte[] partialGroup;

        static Base64FrameDeserializer() {
            codex = Array.ConvertAll<char, byte>(
            "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/=".ToCharArray(),
            delegate(char c) { return (byte) c; });
            inverseCodex = new int[256];
            for (int i = 0; i != codex.Length; ++i)
                inverseCodex[codex[i]] = i;
            // Byte 64 fills the missing characters of a short group and must decode as padding
            // (64). Bytes not in the table decode as 0.
            inverseCodex[64] = 64;
        }

        public Base64FrameDeserializer(Deserializer underlyingDeserializer) {
            this.underlyingDeserializer = underlyingDeserializer;
        }
        
        /// <summary>
        /// Decodes in place. Each four input bytes yield at most three output bytes, starting one
        /// past the start marker, so writing never overtakes reading. A message carried over from
        /// an earlier read is decoded from index 0 of this buffer.
        /// </summary>
        public override void Deserialize(byte[] bytes, int start, int count, MessageConnection messageHandler) {
            if (partialGroup != null) {
                // The characters of a group cut by the end of the last read go first.
                byte[] joined = new byte[partialGroup.Length + count];
                Array.Copy(partialGroup, joined, partialGroup.Length);
                Array.Copy(bytes, start, joined, partialGroup.Length, count);
                bytes = joined;
                start = 0;
                count = joined.Length;
                partialGroup = null;
            }
            int end = start + count;
            int messageStart = 0;
            int unframedTop = 0;
            for (int next = start; next < end; ++next) {
                if (!inMessage) {
                    if (bytes[next] == 0) {
                        // We only need to identify when the current frame starts
                        inMessage = true;
                        messageStart = unframedTop = next + 1;
                    }
                }
                else {
                    // Grab the next four bytes, or until the end of data
                    byte b1 = bytes[next];
                    // A character past the end of the data reads as 64 here. Unless the group
                    // holds the end marker, a group cut off by the end of the read then waits for
                    // the next call, below.
                    byte b2 = ++next < end ? bytes[next] : (byte) 64;
                    byte b3 = ++next < end ? bytes[next] : (byte) 64;
                    byte b4 = ++next < end ? bytes[next] : (byte) 64;
                    if (next >= end && b1 != 255 && b2 != 255 && b3 != 255) {
                        // The read ends inside this group: keep its characters for the next call.
                        partialGroup = new byte[end - (next - 3)];
                        Array.Copy(bytes, next - 3, partialGroup, 0, partialGroup.Length);
                        break;
                    }
                    if (b1 == 255) {
                        // End of message
                        inMessage = false;
                        next = next - 3; // Continue after b1
                    }
                    else {
                        if (b2 == 255) {
                            // End of message arrived after the first byte of the group.
                            inMessage = false;
                            next = next - 2; // Continue after b2
                            b2 = b3 = b4 = 64; // Stop decoding after b1
                        }
                        else if (b3 == 255) {
                            // End of message arrived in the middle of these four bytes.
                            inMessage = false;
                            next = next - 1; // Continue after b3
                            b3 = b4 = 64; // Stop decoding after b2
                        }
                        else if (b4 == 255) {
                            // End of message was encountered as the last of these four bytes.
                            inMessage = false;
                            b4 = 64; // Stop decoding after b3
                        }
                        
                        int i1 = inverseCodex[b1];
                        int i2 = inverseCodex[b2];
                        int i3 = inverseCodex[b3];
                        int i4 = inverseCodex[b4];
                        
                        int d1 = ((i1 << 2) | (i2 >> 4));
                        int d2 = (((i2 & 15) << 4) | (i3 >> 2));
                        int d3 = (((i3 & 3) << 6) | i4);
                        
                        bytes[unframedTop++] = (byte) d1;
                        if (i3 != 64) { // not end of message - part 2
                            bytes[unframedTop++] = (byte) d2;
                            if (i4 != 64) { // not end of message - part 3
                                bytes[unframedTop++] = (byte) d3;
                            }
                        }
                    }
                    // Each completed message is handed over once, covering only its decoded bytes.
                    if(inMessage == false) { // Were we in message, but just got to the end?
                        underlyingDeserializer.Deserialize(bytes, messageStart, unframedTop - messageStart, messageHandler);
                    }
                }
            }
            if (inMessage) { // A message was started, but not finished in the current read.
                // The inner deserializer gets the decoded part now and the rest on later calls.
                underlyingDeserializer.Deserialize(bytes, messageStart, unframedTop - messageStart, messageHandler); 
            }
        }

        internal static Message.ByteSegment Frame(SerializationMemoryStream writer, Message message, BinarySerializer serializer, out Message.ByteSegment serializedMessage) {
            serializer.Serialize(message, writer);
            serializedMessage = new Message.ByteSegment(writer.GetBytes());
            // Rewinds the writer so the framed output begins at position 0, where the returned
            // range starts.
            writer.SetPosition(0);
            return Frame(writer, serializedMessage);
        }

        /// <summary>
        /// The returned range starts at 0, so the writer must be at position 0 on entry. Example:
        /// the single byte 0x4D frames as 0, 'T', 'Q', '=', '=', 255. Output length is
        /// 4*ceil(n/3)+2.
        /// </summary>
        internal static Message.ByteSegment Frame(SerializationMemoryStream writer, Message.ByteSegment serializedMessage) {
            writer.Write((byte) 0);

            int top = serializedMessage.Start + serializedMessage.Count;
            byte[] bytes = serializedMessage.Array;
            for (int i = serializedMessage.Start; i < top; ++i) {
                bool equal3 = false;
                bool equal4 = false;

                byte d1 = bytes[i];
                byte d2;
                byte d3;
                // The index advances inside the group, so the loop's increment moves to the next
                // group of three.
                if (++i < top) {
                    d2 = bytes[i];
                    if (++i < top) {
                        d3 = bytes[i];
                    }
                    else {
                        equal4 = true;
                        d3 = 0;
                    }
                }
                else {
                    equal3 = equal4 = true;
                    d2 = 0;
                    d3 = d2;
                }

                int o1 = d1 >> 2;
                int o2 = ((d1 & 3) << 4) | (d2 >> 4);
                int o3 = ((d2 & 15) << 2) | (d3 >> 6);
                int o4 = (d3 & 63);

                // Index 64 is '=', marking missing input bytes.
                if (equal3)
                    o3 = o4 = 64;
                else if (equal4)
                    o4 = 64;

                writer.Write(codex[o1]);
                writer.Write(codex[o2]);
                writer.Write(codex[o3]);
                writer.Write(codex[o4]);
            }
            writer.Write((byte) 255);
            return new Message.ByteSegment(writer.GetBytes(), 0,(int)writer.Position);
        }
    }
}
