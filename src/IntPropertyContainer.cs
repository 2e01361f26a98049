/*
 * Int-keyed structure that parses string keys as integers and adds no initial values.
 */
using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
    class IntPropertyContainer : DBStructure<int>
    {
        public override void AddInitialValues(IDictionary<int, DBValue> dict)
        {
        }

        public override int MakeKey(string value)
        {
            int i;
            // Unparsable text, null included, becomes key -1.
            if (!int.TryParse(value, out i))
                return -1;
            return i;
        }
    }
}
