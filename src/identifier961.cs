using System.Collections.Generic;
using identifier922 = PlayerIOClient.Internal.DBValue;

namespace PlayerIOClient.Internal
{
    class identifier961 : DBStructure<int>
    {
        public override void AddInitialValues(IDictionary<int, identifier922> dict)
        {
        }

        /// <summary>
        /// Any text that does not parse as an int maps to -1, so all such values share that one
        /// key.
        /// </summary>
        public override int MakeKey(string value)
        {
            int i;
            if (!int.TryParse(value, out i))
                return -1;
            return i;
        }
    }
}
