using System;
using System.Collections.Generic;

namespace BriviNex
{
    /// <summary>
    /// Hands out the receive buffers and rebuilds whole messages from each session's byte stream.
    ///
    /// Framing on the TCP stream (the server must speak the same): every message is
    ///   [int32 little-endian body length][body]
    /// where the body is what SendCallback builds / ReceiveRequest.Parse reads: short id + fields.
    /// One read may hold part of a frame or several frames; each whole body goes to the
    /// MessageManager's receive queue, which delivers it from Update.
    /// </summary>
    public class ReceiveThreadManager
    {
        private const int HeaderSize = 4;

        private MessageManager _messageManager;
        private int _bufferSize;
        // Bytes of a frame not yet complete, per session.
        private Dictionary<int, byte[]> _pending = new Dictionary<int, byte[]>();

        public ReceiveThreadManager(BriviNexService service, MessageManager messageManager, int bufferSize)
        {
            _messageManager = messageManager;
            _bufferSize = bufferSize;
        }

        internal byte[] GetReceiveBuffer()
        {
            return new byte[_bufferSize];
        }

        // Called from the receive thread of a session with the bytes just read.
        internal void Received(int sessionID, byte[] buffer, int count)
        {
            lock (_pending)
            {
                byte[] data;
                byte[] rest;
                if (_pending.TryGetValue(sessionID, out rest))
                {
                    data = new byte[rest.Length + count];
                    Buffer.BlockCopy(rest, 0, data, 0, rest.Length);
                    Buffer.BlockCopy(buffer, 0, data, rest.Length, count);
                }
                else
                {
                    data = new byte[count];
                    Buffer.BlockCopy(buffer, 0, data, 0, count);
                }

                int pos = 0;
                while (data.Length - pos >= HeaderSize)
                {
                    int bodyLength = BitConverter.ToInt32(data, pos);
                    if (data.Length - pos - HeaderSize < bodyLength)
                        break;
                    byte[] body = new byte[bodyLength];
                    Buffer.BlockCopy(data, pos + HeaderSize, body, 0, bodyLength);
                    _messageManager.AddReceiveMessage(sessionID, body);
                    pos += HeaderSize + bodyLength;
                }

                if (pos < data.Length)
                {
                    rest = new byte[data.Length - pos];
                    Buffer.BlockCopy(data, pos, rest, 0, rest.Length);
                    _pending[sessionID] = rest;
                }
                else
                    _pending.Remove(sessionID);
            }
        }

        public void RemoveReceiveAll(int sessionID)
        {
            lock (_pending)
            {
                _pending.Remove(sessionID);
            }
        }

        public void Destroy()
        {
            lock (_pending)
            {
                _pending.Clear();
            }
        }
    }
}
