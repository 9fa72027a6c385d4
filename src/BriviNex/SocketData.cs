/*
 * Wraps one connection of the service: reads run asynchronously into one reused buffer, and each
 * completed read goes to the ReceiveThreadManager for framing before ReceiveRequest is called
 * again for the session. Sends go out through BeginSend with callbacks that MessageManager
 * supplies. Any failure to receive, send or end a send goes to BriviNexService.CloseSocket, and
 * Close marks the session closed before the socket is shut down.
 */
using System;
using System.Net.Sockets;

namespace BriviNex
{
    /// <summary>
    /// One connection of the service. Receives run on I/O pool threads (BeginReceive), so
    /// ReceiveMessage returns at once; a zero-byte read or a socket error closes the session
    /// through BriviNexService.CloseSocket.
    /// </summary>
    public class SocketData
    {
        private BriviNexService _service;
        private Socket _socket;
        private int _sessionID;
        private bool _isClosed;
        private byte[] _receiveBuffer;
        private ReceiveThreadManager _receiveManager;

        public SocketData(BriviNexService service, Socket socket, int sessionID)
        {
            _service = service;
            _socket = socket;
            _sessionID = sessionID;
            // Keep-alive is set only when the service asks for quick link-down detection; a
            // SocketException is swallowed, leaving the socket without these options.
            if (service.IsQuickCatchLinkDown())
            {
                // IOControl(KeepAliveValues) is Windows-only; the socket options give the same
                // 5 s before the first probe and 5 s between probes.
                try
                {
                    _socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.KeepAlive, true);
                    _socket.SetSocketOption(SocketOptionLevel.Tcp, SocketOptionName.TcpKeepAliveTime, 5);
                    _socket.SetSocketOption(SocketOptionLevel.Tcp, SocketOptionName.TcpKeepAliveInterval, 5);
                }
                catch (SocketException)
                {
                }
            }
        }

        public bool IsClosed
        {
            get { return _isClosed; }
        }

        public int SessionID
        {
            get { return _sessionID; }
        }

        public bool ReceiveMessage(ReceiveThreadManager receiveManager)
        {
            _receiveManager = receiveManager;
            // The buffer is taken once and reused for every later read, so Received must copy the
            // bytes out before the next read starts, which it does.
            if (_receiveBuffer == null)
                _receiveBuffer = receiveManager.GetReceiveBuffer();
            try
            {
                _socket.BeginReceive(_receiveBuffer, 0, _receiveBuffer.Length, SocketFlags.None,
                                     new AsyncCallback(ReceiveCallback), null);
                return true;
            }
            catch (Exception e)
            {
                _service.CloseSocket(this, e.Message);
                return false;
            }
        }

        private void ReceiveCallback(IAsyncResult ar)
        {
            int received;
            try
            {
                received = _socket.EndReceive(ar);
            }
            catch (Exception e)
            {
                _service.CloseSocket(this, e.Message);
                return;
            }
            // A read of zero bytes means the peer closed its side, so the session is closed
            // instead of being read again.
            if (received <= 0)
            {
                _service.CloseSocket(this, "SocketData.Receive: closed by peer");
                return;
            }
            // Bytes that arrive after Close has set the flag are dropped, and no further read is
            // requested.
            if (_isClosed)
                return;
            _receiveManager.Received(_sessionID, _receiveBuffer, received);
            _service.ReceiveRequest(_sessionID);
        }

        // Sends one framed message; the next one is started by MessageManager when this completes.
        internal void Send(byte[] data, int offset, AsyncCallback callback)
        {
            try
            {
                // The data array goes in as the async state, which is how MessageManager.SendDone
                // gets the frame back. The offset lets a partial send resume: after 100 of 260
                // bytes, the next call sends the remaining 160 bytes from offset 100.
                _socket.BeginSend(data, offset, data.Length - offset, SocketFlags.None, callback, data);
            }
            catch (Exception e)
            {
                _service.CloseSocket(this, e.Message);
            }
        }

        internal int EndSend(IAsyncResult ar)
        {
            try
            {
                return _socket.EndSend(ar);
            }
            catch (Exception e)
            {
                _service.CloseSocket(this, e.Message);
                // -1 tells SendDone that the send failed, after the session has already been
                // closed here.
                return -1;
            }
        }

        public void Close()
        {
            // The flag is set before shutdown so that a receive finishing during the close is
            // ignored; a failed Shutdown is swallowed and the socket is still closed.
            _isClosed = true;
            try
            {
                _socket.Shutdown(SocketShutdown.Both);
            }
            catch (Exception)
            {
            }
            _socket.Close();
        }
    }
}
