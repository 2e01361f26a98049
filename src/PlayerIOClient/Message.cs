using System.Collections.Generic;

namespace PlayerIOClient
{
    /// <summary>
    /// A message sent to or received from a room: a type string and an ordered list of values.
    /// </summary>
    public class Message
    {
        /// <summary>
        /// A slice of a byte array.
        /// </summary>
        internal class ByteSegment
        {
            public byte[] Array;
            public int Start;
            public int Count;

            public ByteSegment(byte[] array) : this(array, 0, array.Length) { }

            public ByteSegment(byte[] array, int start, int count)
            {
                Array = array;
                Start = start;
                Count = count;
            }
        }

        // Serialized forms, kept until the message changes.
        internal ByteSegment SerializedCache_Binary;
        internal ByteSegment SerializedCache_Websocket6455Binary;
        internal ByteSegment SerializedCache_WebsocketV76Base64;

        private List<object> values = new List<object>();

        public string Type { get; private set; }

        private Message(string type)
        {
            Type = type;
        }

        /// <summary>
        /// Creates a message of the given type holding the given values.
        /// </summary>
        public static Message Create(string type, params object[] parameters)
        {
            Message message = new Message(type);
            foreach (object parameter in parameters)
            {
                message.Add(parameter);
            }
            return message;
        }

        /// <summary>
        /// Adds a value: a string, int, uint, long, ulong, bool, float, double or byte[].
        /// </summary>
        public void Add(object value)
        {
            values.Add(value);
            SerializedCache_Binary = null;
            SerializedCache_Websocket6455Binary = null;
            SerializedCache_WebsocketV76Base64 = null;
        }

        public uint Count { get { return (uint)values.Count; } }

        public object this[uint index] { get { return values[(int)index]; } }

        public string GetString(uint index) { return (string)this[index]; }
        public int GetInt(uint index) { return (int)this[index]; }
        public bool GetBoolean(uint index) { return (bool)this[index]; }
    }
}
