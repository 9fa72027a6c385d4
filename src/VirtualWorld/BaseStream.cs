using System;
using System.Text;

namespace VirtualWorld
{
    // Shared state of the stream pair: OutStream reads from _stream, InStream writes into it.
    public class BaseStream
    {
        protected byte[] _stream;
        protected int _pointer;

        protected static Encoding utf8 = new UTF8Encoding(false);
    }
}
