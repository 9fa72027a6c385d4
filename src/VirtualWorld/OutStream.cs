/*
 * Reads typed values in order from a byte array, advancing _pointer by each value's size and
 * throwing OutOfBoundException before any read past the end, with the pointer left where it was.
 * Numbers go through BitConverter, so they use the machine's byte order. A string is a short or
 * int length prefix, as StringLenRW chooses, followed by that many bytes decoded by utf8 through a
 * reusable buffer.
 */
using System;
using UnityEngine;

namespace VirtualWorld
{
    //输入流
    public class OutStream : BaseStream
    {
        /// <summary>
        /// Fixed at construction to the array length; checkUnderflow measures against it.
        /// </summary>
        protected int _size;

        // 数据缓存buffer
        protected byte[] _stringBytes;

        public OutStream(byte[] stream)
        {
            _stream = stream;
            _pointer = 0;
            _size = stream.Length;
        }

        public Guid ReadGuid()
        {
            byte[] buff = new byte[16];
            // Sixteen bytes in Guid's byte-array layout, bounds-checked inside get.
            this.get(buff, 16);
            Guid guid = new Guid(buff);
            return guid;
        }

        public int ReadInt()
        {
            checkUnderflow(4);

            int ret = BitConverter.ToInt32(_stream, _pointer);
            _pointer = _pointer + 4;

            return ret;
        }

        public long ReadLong()
        {
            checkUnderflow(8);

            long ret = BitConverter.ToInt64(_stream, _pointer);
            _pointer = _pointer + 8;

            return ret;
        }

        public short ReadShort()
        {
            checkUnderflow(2);

            short ret = BitConverter.ToInt16(_stream, _pointer);
            _pointer = _pointer + 2;

            return ret;
        }

        public Single ReadFloat()
        {
            checkUnderflow(4);

            Single ret = BitConverter.ToSingle(_stream, _pointer);
            _pointer = _pointer + 4;

            return ret;
        }

        public double ReadDouble()
        {
            checkUnderflow(8);

            double ret = BitConverter.ToDouble(_stream, _pointer);
            _pointer = _pointer + 8;

            return ret;
        }

        public byte ReadByte()
        {
            return this.get();
        }

        public char ReadChar()
        {
            checkUnderflow(2);

            // BitConverter.ToChar reads two bytes, so two are checked and consumed.
            char ret = BitConverter.ToChar(_stream, _pointer);
            _pointer = _pointer + 2;

            return ret;
        }

        public bool ReadBool()
        {
            byte b = this.get();
            // Only exactly 1 is true; 0, 2 or 255 all read as false.
            return b == 1 ? true : false;
        }

        public string ReadString()
        {
            // Only the prefix is checked here; get checks the body once the length is known.
            // Length 0 returns empty without touching the buffer.
            checkUnderflow(StringLenRW.GetByteNumOfStringLen());
            int length = 0;

            if (StringLenRW.bStringLenIsShort)
                length = ReadShort();
            else
                length = ReadInt();
            if (length == 0)
                return string.Empty;

            // The buffer only grows and is reused, so decoding passes length: after a 10-byte
            // string, a 4-byte one reuses the 10-byte buffer and decodes its first 4 bytes.
            if (_stringBytes == null || length > _stringBytes.Length)
                _stringBytes = new byte[length];

            this.get(_stringBytes, length);
            return utf8.GetString(_stringBytes, 0, length);
        }

        protected byte get()
        {
            checkUnderflow(1);
            // The read happens at the old _pointer, then the post-increment advances it by one.
            return Buffer.GetByte(_stream, _pointer++);
        }

        protected void get(byte[] b, int length)
        {
            this.checkUnderflow(length);
            Buffer.BlockCopy(_stream, _pointer, b, 0, length);
            _pointer = _pointer + length;
        }

        protected void checkUnderflow(int size)
        {
            // With _size 10 and _pointer 8, ReadInt needs 4: 12 > 10 throws.
            if (_pointer + size > _size)
            {
                throw new OutOfBoundException();
            }
        }
    }
}
