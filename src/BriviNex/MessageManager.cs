using System;
using System.Collections;
using System.Collections.Generic;

namespace BriviNex
{
    /// <summary>
    /// The send queue (frames each body, see ReceiveThreadManager for the frame layout) and the
    /// queue of received bodies. Received bodies reach BriviNexService.ReceiveParse only from
    /// Update, so IBriviNexEvent.OnReceive runs on the thread calling Update.
    /// </summary>
    public class MessageManager
    {
        private class SendQueue
        {
            public SocketData Socket;
            public Queue<byte[]> Frames = new Queue<byte[]>();
            public bool Sending;
        }

        private class ReceivedMessage
        {
            public int SessionID;
            public byte[] Body;

            public ReceivedMessage(int sessionID, byte[] body)
            {
                SessionID = sessionID;
                Body = body;
            }
        }

        private BriviNexService _service;
        private Dictionary<int, SendQueue> _sendQueues = new Dictionary<int, SendQueue>();
        private Queue<ReceivedMessage> _received = new Queue<ReceivedMessage>();

        public MessageManager(BriviNexService service)
        {
            _service = service;
        }

        /// <summary>Queues body behind its length header; returns the bytes queued (0 = nothing).</summary>
        public int AddSendMessage(SocketData socketData, byte[] body)
        {
            if (body == null)
                return 0;
            byte[] frame = new byte[4 + body.Length];
            BitConverter.GetBytes(body.Length).CopyTo(frame, 0);
            Buffer.BlockCopy(body, 0, frame, 4, body.Length);
            lock (_sendQueues)
            {
                SendQueue queue;
                if (!_sendQueues.TryGetValue(socketData.SessionID, out queue) || queue.Socket != socketData)
                {
                    queue = new SendQueue();
                    queue.Socket = socketData;
                    _sendQueues[socketData.SessionID] = queue;
                }
                queue.Frames.Enqueue(frame);
                if (!queue.Sending)
                    SendNext(queue);
            }
            return frame.Length;
        }

        // Called with _sendQueues locked; one send in flight per session keeps the frames in order.
        private void SendNext(SendQueue queue)
        {
            if (queue.Frames.Count == 0 || queue.Socket.IsClosed)
            {
                queue.Sending = false;
                return;
            }
            queue.Sending = true;
            byte[] frame = queue.Frames.Dequeue();
            queue.Socket.Send(frame, 0, delegate(IAsyncResult ar) { SendDone(queue, ar, 0); });
        }

        // Runs on a pool thread; takes the service lock first, as SendMsg and CloseSocket do.
        private void SendDone(SendQueue queue, IAsyncResult ar, int offset)
        {
            lock (_service)
            lock (_sendQueues)
            {
                int sent = queue.Socket.EndSend(ar);
                if (sent < 0)
                {
                    queue.Sending = false;
                    return;
                }
                byte[] frame = (byte[])ar.AsyncState;
                int done = offset + sent;
                if (done < frame.Length)
                    queue.Socket.Send(frame, done, delegate(IAsyncResult next) { SendDone(queue, next, done); });
                else
                    SendNext(queue);
            }
        }

        internal void AddReceiveMessage(int sessionID, byte[] body)
        {
            lock (_received)
            {
                _received.Enqueue(new ReceivedMessage(sessionID, body));
            }
        }

        /// <summary>
        /// Drops the session's unsent messages. Bodies already received stay queued and are still
        /// delivered, before the session's OnClose.
        /// </summary>
        public void AllMessageRemove(int sessionID)
        {
            lock (_sendQueues)
            {
                SendQueue queue;
                if (_sendQueues.TryGetValue(sessionID, out queue))
                {
                    queue.Frames.Clear();
                    _sendQueues.Remove(sessionID);
                }
            }
        }

        public void Update(ref ArrayList updateStatList)
        {
            int startTick = Environment.TickCount;
            int dealed = 0;
            while (_service.Running)
            {
                ReceivedMessage message;
                lock (_received)
                {
                    if (_received.Count == 0)
                        break;
                    message = _received.Dequeue();
                }
                _service.ReceiveParse(message.SessionID, message.Body);
                dealed++;
            }
            if (updateStatList == null)
                updateStatList = new ArrayList();
            updateStatList.Add(new UpdateStatData("MessageManager", dealed, Environment.TickCount - startTick));
        }
    }
}
