/*
 * String-keyed structure that uses each string unchanged as its key and seeds no initial values.
 */
using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
    class StringPropertyContainer : DBStructure<string>
    {
        public override void AddInitialValues(IDictionary<string, DBValue> dict)
        {
        }

        public override string MakeKey(string value)
        {
            return value;
        }
    }
}
