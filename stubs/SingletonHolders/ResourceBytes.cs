// Stand-in: the store in which the program hides its own numbers and strings. It holds no values;
// every read throws, so whatever reads it stops there.
using System;

namespace SingletonHolders
{
    public static class ResourceBytesA
    {
        public static int GetInt32(int offset)
        {
            throw NotInSource(offset);
        }

        public static float GetSingle(int offset)
        {
            throw NotInSource(offset);
        }

        internal static NotSupportedException NotInSource(int offset)
        {
            return new NotSupportedException(string.Format("The hidden value at offset {0} is not part of this source.", offset));
        }
    }

    public static class ResourceBytesB
    {
        public static string GetString(int offset)
        {
            throw ResourceBytesA.NotInSource(offset);
        }
    }
}
