using System;

namespace VirtualWorld
{
    // Width of the length prefix in front of every string: a short when set, otherwise an int.
    // Reader and writer (and the server) must agree on it.
    public class StringLenRW
    {
        public static bool bStringLenIsShort = true;

        public static int GetByteNumOfStringLen()
        {
            return bStringLenIsShort ? 2 : 4;
        }
    }
}
