using System;

namespace VirtualWorld
{
    // Thrown by OutStream when a read would run past the end of the received bytes.
    public class OutOfBoundException : Exception
    {
        public OutOfBoundException()
            : base("read past the end of the stream")
        {
        }
    }
}
