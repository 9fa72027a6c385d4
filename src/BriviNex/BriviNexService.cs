/*
 * Manages TCP client sessions behind IBriviNexComm, with each connected socket known by an integer
 * session ID that SocketManager assigns. Connect starts an asynchronous IPv4 connect, and its
 * callback registers the socket and raises OnConnect or OnConnectFail. Sends go through
 * MessageManager and receives through ReceiveThreadManager. Closing a session removes it from all
 * three managers and queues an OnClose notice, which is delivered only when the host calls Update.
 * Most entry points lock the service instance, so managers and event dealer are used by one thread
 * at a time.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Collections;

namespace BriviNex
{
    public class BriviNexService:IBriviNexComm
    {
        private IBriviNexEvent _eventDealer;
        private SocketManager _socketManager;
        private MessageManager _messageManager;
        private ReceiveThreadManager _receiveThreadManager;

        private class CloseRequestInfo
        {
            public int SessionID;
            public string Reason;

            public CloseRequestInfo(int sessionID, string reason)
            {
                SessionID = sessionID;
                Reason = reason;
            }
        }
        /// <summary>
        /// Pending close notices; CloseSocket inserts each at index 0, so the oldest notice sits at
        /// the end.
        /// </summary>
        private ArrayList _closeQueryList = new ArrayList();
        /// <summary>
        /// Only stored and read back through IsQuickCatchLinkDown; this class does not act on it.
        /// </summary>
        private bool _quickCatchLinkDown;

        public BriviNexService(IBriviNexEvent eventDealer,
                               bool quickCatchLinkDown)
        {
            _running = true;
            _eventDealer = eventDealer;
            _socketManager = new SocketManager(this);
            _messageManager = new MessageManager(this);
            _receiveThreadManager = new ReceiveThreadManager(this, _messageManager, 1024);
            _quickCatchLinkDown = quickCatchLinkDown;
        }

        private string IPIsEmpty(string checkedIp, string standbyIp)
        {
            if (string.IsNullOrEmpty(checkedIp))
                return standbyIp;
            return checkedIp;
        }

        private string GetLocalIP()
        {
            IPAddress[] ips = Dns.GetHostAddresses("localhost");
            return ips[0].ToString();
        }

        // 设置socket的syn包的keepalive参数 keeplive_time和listen_time间隔也是keeplive_time
        private void SetKeepAliveOption(Socket socket)
        {
            uint dummy = 0;
            // uint is 4 bytes, so the buffer is 12: offset 0 turns keep-alive on, and offsets 4
            // and 8 both hold 5000 ms.
            byte[] inOptionValues = new byte[Marshal.SizeOf(dummy) * 3];
            BitConverter.GetBytes((uint)1).CopyTo(inOptionValues, 0);
            BitConverter.GetBytes((uint)(5 * 1000)).CopyTo(inOptionValues, Marshal.SizeOf(dummy));
            BitConverter.GetBytes((uint)(5 * 1000)).CopyTo(inOptionValues, Marshal.SizeOf(dummy) * 2);

            socket.IOControl(IOControlCode.KeepAliveValues, inOptionValues, null);
        }

        private void CloseQueryUpdate()
        {
            lock (_closeQueryList)
            {
                // Counting down delivers the oldest first: closing A then B gives [B, A], so
                // OnClose fires for A, then B. Removing at i leaves lower indexes valid.
                for (var i = _closeQueryList.Count - 1; i >= 0; i--)
                {
                    var entry = (CloseRequestInfo)_closeQueryList[i];
                    _closeQueryList.RemoveAt(i);
                    _eventDealer.OnClose(entry.SessionID, entry.Reason);
                }
            }
        }

        internal bool IsQuickCatchLinkDown()
        {
            return _quickCatchLinkDown;
        }

        /// <summary>
        /// Starts a receive on a live session; false for an unknown or closed session.
        /// </summary>
        internal bool ReceiveRequest(int sessionID)
        {
            lock (this)
            {
                SocketData socketData = _socketManager.GetSocketData(sessionID);
                if ((socketData != null) && (!socketData.IsClosed))
                    return socketData.ReceiveMessage(_receiveThreadManager);
                return false;
            }
        }

        /// <summary>
        /// Runs OnReceive under the service lock, so it never overlaps Update, SendMsg or a close.
        /// </summary>
        internal void ReceiveParse(int sessionID, byte[] data)
        {
            lock (this)
            {
                _eventDealer.OnReceive(sessionID, data);
            }
        }

        /// <summary>
        /// Removes the session from all three managers before closing the socket, and defers
        /// OnClose to the next Update. A null or already closed session returns false, so closing
        /// twice does nothing.
        /// </summary>
        internal bool CloseSocket(SocketData socketData, string reason)
        {
            lock (this)
            {
                if ((socketData != null) && (!socketData.IsClosed))
                {
                    _socketManager.SocketRemove(socketData.SessionID);
                    _messageManager.AllMessageRemove(socketData.SessionID);
                    _receiveThreadManager.RemoveReceiveAll(socketData.SessionID);

                    lock (_closeQueryList)
                    {
                        _closeQueryList.Insert(0, new CloseRequestInfo(socketData.SessionID, reason));
                    }

                    socketData.Close();
                    return true;
                }
                return false;
            }
        }

        bool _running;
        public bool Running
        {
            get { return _running; }
        }

        public void Destroy()
        {
            lock (this)
            {
                // Cleared first so a connect that completes later closes its socket instead of
                // registering it.
                _running = false;
                _socketManager.Destroy();
                _receiveThreadManager.Destroy();
                _eventDealer = null;
            }
        }


        /// <summary>
        /// Order is socket manager, message manager, then queued OnClose notices; both managers get
        /// the same stat list.
        /// </summary>
        public void Update(ref ArrayList updateStatList)
        {
            lock (this)
            {
                _socketManager.Update(ref updateStatList);
                _messageManager.Update(ref updateStatList);
                CloseQueryUpdate();
            }
        }

        /// <summary>
        /// Returns what AddSendMessage returns, or 0 for an unknown or closed session.
        /// </summary>
        public int SendMsg(int sessionID, byte[] data)
        {
            lock (this)
            {
                SocketData socketData = _socketManager.GetSocketData(sessionID);
                if ((socketData != null) && (!socketData.IsClosed))
                    return _messageManager.AddSendMessage(socketData, data);
                return 0;
            }
        }

        public void CloseLink(int sessionID)
        {
            lock (this)
            {
                SocketData socketData = _socketManager.GetSocketData(sessionID);
                if ((socketData != null) && (!socketData.IsClosed))
                    CloseSocket(socketData, "BriviNexService.CloseLink");
            }
        }

        public void Connect(string host, int port, object refId)
        {
            lock (this)
            {
                // Socket and refId travel together as async state, so the callback knows which
                // request finished.
                Socket remote = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                try
                {
                    remote.BeginConnect(host, port, new AsyncCallback(ConnectCallback),
                                        new object[] { remote, refId });
                }
                catch (Exception e)
                {
                    // Only errors raised while starting the connect land here; later failures
                    // surface in ConnectCallback.
                    _eventDealer.OnConnectFail(refId, e.Message);
                }
            }
        }

        private void ConnectCallback(IAsyncResult ar)
        {
            lock (this)
            {
                object[] parms = (object[])ar.AsyncState;
                Socket remote = (Socket) parms[0];
                object refId = parms[1];
                if (!_running)
                {
                    remote.Close();
                    return;
                }
                try
                {
                    // Throws when the attempt failed, reported as OnConnectFail with the exception
                    // message.
                    remote.EndConnect(ar);
                }
                catch (Exception e)
                {
                    _eventDealer.OnConnectFail(refId, e.Message);
                    return;
                }

                int sessionID = _socketManager.SocketAdd(remote, false);
                // A negative ID means SocketAdd could not register the socket.
                if (sessionID >= 0)
                    _eventDealer.OnConnect(sessionID, refId);
                else
                    _eventDealer.OnConnectFail(refId, "No Resource");
            }
        }
    }
}
