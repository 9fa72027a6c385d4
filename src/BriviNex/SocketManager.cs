using System;
using System.Collections;
using System.Net.Sockets;

namespace BriviNex
{
    /// <summary>
    /// The table of live sockets; a session id is the index of its slot.
    /// </summary>
    public class SocketManager
    {
        private const int MaxSockets = 64;

        private BriviNexService _service;
        private SocketData[] _sockets = new SocketData[MaxSockets];

        public SocketManager(BriviNexService service)
        {
            _service = service;
        }

        /// <summary>
        /// Adds a connected socket and starts its first receive; returns the session id, or -1 when
        /// every slot is taken. accepted is false for a socket this side connected.
        /// </summary>
        public int SocketAdd(Socket socket, bool accepted)
        {
            for (int i = 0; i < _sockets.Length; i++)
            {
                if (_sockets[i] == null)
                {
                    _sockets[i] = new SocketData(_service, socket, i);
                    _service.ReceiveRequest(i);
                    return i;
                }
            }
            return -1;
        }

        public SocketData GetSocketData(int sessionID)
        {
            if (sessionID < 0 || sessionID >= _sockets.Length)
                return null;
            return _sockets[sessionID];
        }

        public void SocketRemove(int sessionID)
        {
            if (sessionID >= 0 && sessionID < _sockets.Length)
                _sockets[sessionID] = null;
        }

        public void Update(ref ArrayList updateStatList)
        {
            int live = 0;
            for (int i = 0; i < _sockets.Length; i++)
            {
                if (_sockets[i] != null)
                    live++;
            }
            if (updateStatList == null)
                updateStatList = new ArrayList();
            updateStatList.Add(new UpdateStatData("SocketManager", live, 0));
        }

        public void Destroy()
        {
            for (int i = 0; i < _sockets.Length; i++)
            {
                if (_sockets[i] != null)
                {
                    SocketData socketData = _sockets[i];
                    _sockets[i] = null;
                    socketData.Close();
                }
            }
        }
    }
}
