using System;

namespace VirtualWorld
{
    /// <summary>
    /// Writes sequentially into a growing buffer; the mirror of OutStream. Numbers go through
    /// BitConverter (the same byte order OutStream reads), a string is its UTF-8 byte count
    /// (short or int, as StringLenRW says) followed by the bytes, and null is written as length 0.
    /// </summary>
    public class InStream : BaseStream
    {
        public InStream()
        {
            _stream = new byte[64];
            _pointer = 0;
        }

        public byte[] GetByteStream()
        {
            byte[] ret = new byte[_pointer];
            Buffer.BlockCopy(_stream, 0, ret, 0, _pointer);
            return ret;
        }

        public void WriteInt(int v)
        {
            put(BitConverter.GetBytes(v));
        }

        public void WriteLong(long v)
        {
            put(BitConverter.GetBytes(v));
        }

        public void WriteShort(short v)
        {
            put(BitConverter.GetBytes(v));
        }

        public void WriteFloat(Single v)
        {
            put(BitConverter.GetBytes(v));
        }

        public void WriteDouble(double v)
        {
            put(BitConverter.GetBytes(v));
        }

        public void WriteByte(byte v)
        {
            ensure(1);
            _stream[_pointer++] = v;
        }

        public void WriteBool(bool v)
        {
            WriteByte(v ? (byte)1 : (byte)0);
        }

        public void WriteString(string v)
        {
            byte[] bytes = string.IsNullOrEmpty(v) ? new byte[0] : utf8.GetBytes(v);

            if (StringLenRW.bStringLenIsShort)
                WriteShort((short)bytes.Length);
            else
                WriteInt(bytes.Length);

            put(bytes);
        }

        protected void put(byte[] b)
        {
            ensure(b.Length);
            Buffer.BlockCopy(b, 0, _stream, _pointer, b.Length);
            _pointer = _pointer + b.Length;
        }

        protected void ensure(int size)
        {
            if (_pointer + size <= _stream.Length)
                return;

            int len = _stream.Length * 2;
            while (len < _pointer + size)
                len = len * 2;

            byte[] grown = new byte[len];
            Buffer.BlockCopy(_stream, 0, grown, 0, _pointer);
            _stream = grown;
        }
    }
}
