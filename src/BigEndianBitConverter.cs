/*
 * Turns ushort and ulong values into byte arrays with the most significant byte first, as network
 * order wants.
 */
using System;

namespace PlayerIOClient.Internal
{
    /// <summary>
    /// Bytes of a number in network (big-endian) order.
    /// </summary>
    internal static class BigEndianBitConverter
    {
        public static byte[] GetBytes(ushort value)
        {
            byte[] bytes = BitConverter.GetBytes(value);
            // Reversing the little-endian bytes puts the high byte first, so 0x1234 becomes 12 34.
            Array.Reverse(bytes);
            return bytes;
        }

        public static byte[] GetBytes(ulong value)
        {
            byte[] bytes = BitConverter.GetBytes(value);
            Array.Reverse(bytes);
            return bytes;
        }
    }
}
