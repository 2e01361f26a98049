/*
 * GetPlayCodes returns a new, empty list on every call.
 */
using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
    internal class PlayCodes
    {
        public static List<string> GetPlayCodes()
        {
            return new List<string>();
        }

        public static void SetPlayCodes(List<string> playCodes)
        {
            if (playCodes == null || playCodes.Count == 0)
            {
                playCodes = new List<string>();
            }
        }
    }
}
