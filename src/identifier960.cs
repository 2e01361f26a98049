using System.Collections.Generic;
using identifier922 = PlayerIOClient.Internal.DBValue;

namespace PlayerIOClient.Internal
{
    class identifier960 : DBStructure<string>
    {
        public override void AddInitialValues(IDictionary<string, identifier922> dict)
        {
        }

        /// <summary>
        /// The lookup key is the text itself, unchanged.
        /// </summary>
        public override string MakeKey(string value)
        {
            return value;
        }
    }
}
