/*
 * Pools fixed-size byte arrays on a stack, so the most recently returned array is handed out
 * first. The constructor preallocates bufferCount arrays. CheckoutBuffer pops one and, when the
 * stack is empty, first pushes growSize fresh arrays. ReturnBuffer pushes an array back. Counters
 * for checkouts, checkins and created arrays feed Stats and IsBalanced.
 */
using System;
using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
    /* 
     * Basic buffer pool with the following characteristics:
     * - treating the buffers array as stack, so most recently used, still-hot, 
     *   cache-lines come back first from the stack.
     * - growing on demand if the number of buffers isn't sufficient for an unsteady load
     * Note: The ringbuffer here isn't a RingBuffer.
     */
    class RingBuffer
    {
        bool isDebugEnabled;

        void logDebug(string message) { }

        void logDebug(string message, Exception e) { }

        string id = Guid.NewGuid().ToString();

        Stack<byte[]> bufferStack = new Stack<byte[]>();

        /// <summary>
        /// Counts every array this pool has allocated, initial or grown, so IsBalanced can tell
        /// whether all of them are back home.
        /// </summary>
        int buffersCreated;

        readonly int growSize;
        readonly int bytesPerBuffer;

        public RingBuffer(int bytesPerBuffer, int bufferCount, int growSize, string id)
            : this(bytesPerBuffer, bufferCount, growSize)
        {
            this.id = id;
        }

        public RingBuffer(int bytesPerBuffer, int bufferCount, int growSize)
        {
            this.growSize = growSize;
            this.bytesPerBuffer = bytesPerBuffer;

            if (isDebugEnabled)
            {
                logDebug(id + " Initial allocation of " + bufferCount + " buffers of size " + bytesPerBuffer);
            }
            for (int i = 0; i < bufferCount; i++)
            {
                bufferStack.Push(new byte[bytesPerBuffer]);
                buffersCreated++;
            }
        }

        int checkout = 0;
        int checkin = 0;

        public byte[] CheckoutBuffer()
        {
            // Locks the pool object itself, the same lock Stats takes, so the stack and counters
            // change together across threads.
            lock (this)
            {
                checkout++;
                if (bufferStack.Count > 0)
                    return bufferStack.Pop();
                else
                {
                    if (isDebugEnabled)
                    {
                        logDebug(id + " Allocating " + growSize + " more buffers of size " + bytesPerBuffer + ". " + "Status: (Balanced: " + IsBalanced + ") " + Stats);
                    }
                    // Example: with growSize 4 and an empty stack, this allocates 4 arrays, hands
                    // out one and leaves 3 pooled. With growSize 0, the Pop below throws
                    // InvalidOperationException.
                    for (int i = 0; i < growSize; i++)
                    {
                        bufferStack.Push(new byte[bytesPerBuffer]);
                        buffersCreated++;
                    }
                    return bufferStack.Pop();
                }
            }
        }
        public void ReturnBuffer(byte[] buffer)
        {
            lock (this)
            {
                checkin++;
                bufferStack.Push(buffer);
            }
        }

        public string Stats
        {
            get
            {
                lock (this)
                {
                    return id + "   -> Created: " + buffersCreated + ", BuffersHome: " + bufferStack.Count + ",  Checkouts: " + checkout + ", Checkins: " + checkin;
                }
            }
        }
        public bool IsBalanced
        {
            // True only when every created array is on the stack and each checkout was matched by
            // a checkin. For example, 10 created, 10 home, 7 checkouts and 7 checkins gives true.
            get { return buffersCreated == bufferStack.Count && checkout == checkin; }
        }

    }
}
