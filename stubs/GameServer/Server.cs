// Stand-in for the game's servers: one TCP port for the game socket (every server role the client
// talks to: account, logic, branch, rank, map, fight, upload and proxy), framed as the client's
// BriviNex frames it (int32 little-endian body length, then the body starting with the short
// message id), and the web pages on a second port. Listens on 127.0.0.1 only.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace GameServer
{
    public class Server
    {
        private readonly TcpListener m_listener;
        private readonly WebPages m_web;
        private readonly World m_world;
        private readonly List<Connection> m_connections = new List<Connection>();
        private volatile bool m_running;

        /// <summary>Port 0 picks a free port; Port and WebPort tell the ports in use once started.</summary>
        public Server(int port, int webPort)
        {
            m_listener = new TcpListener(IPAddress.Loopback, port);
            m_world = new World();
            m_web = new WebPages(webPort, this);
        }

        public int Port { get { return ((IPEndPoint)m_listener.LocalEndpoint).Port; } }
        public int WebPort { get { return m_web.Port; } }
        public World World { get { return m_world; } }

        public void Start()
        {
            m_listener.Start();
            m_web.Start();
            m_running = true;
            Thread t = new Thread(AcceptLoop);
            t.IsBackground = true;
            t.Start();
            Log("game socket on 127.0.0.1:" + Port + ", web pages on 127.0.0.1:" + WebPort);
        }

        public void Stop()
        {
            m_running = false;
            m_listener.Stop();
            m_web.Stop();
            m_world.Stop();
            lock (m_connections)
            {
                foreach (Connection c in m_connections)
                    c.Close();
                m_connections.Clear();
            }
        }

        public static void Log(string text)
        {
            Console.WriteLine("[GameServer] " + text);
        }

        private void AcceptLoop()
        {
            while (m_running)
            {
                Socket socket;
                try
                {
                    socket = m_listener.AcceptSocket();
                }
                catch (SocketException)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                Connection c = new Connection(socket);
                lock (m_connections)
                    m_connections.Add(c);
                Thread t = new Thread(() => ReceiveLoop(c));
                t.IsBackground = true;
                t.Start();
            }
        }

        private void ReceiveLoop(Connection c)
        {
            try
            {
                while (true)
                {
                    byte[] header = c.ReadExactly(4);
                    if (header == null)
                        break;
                    int length = BitConverter.ToInt32(header, 0);
                    if (length < 2)
                        break;
                    byte[] body = c.ReadExactly(length);
                    if (body == null)
                        break;
                    m_world.Handle(c, body);
                }
            }
            catch (IOException)
            {
            }
            catch (SocketException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            m_world.Closed(c);
            c.Close();
            lock (m_connections)
                m_connections.Remove(c);
        }
    }

    /// <summary>One client link: frames out, bytes in.</summary>
    public class Connection
    {
        private readonly Socket m_socket;
        private readonly object m_sendLock = new object();

        // The account logged in on this link, if any (kept by World under its lock).
        public Account Account;

        public Connection(Socket socket)
        {
            m_socket = socket;
        }

        public void Send(byte[] body)
        {
            byte[] frame = new byte[4 + body.Length];
            BitConverter.GetBytes(body.Length).CopyTo(frame, 0);
            body.CopyTo(frame, 4);
            lock (m_sendLock)
            {
                try
                {
                    m_socket.Send(frame);
                }
                catch (SocketException)
                {
                }
                catch (ObjectDisposedException)
                {
                }
            }
        }

        public byte[] ReadExactly(int count)
        {
            byte[] data = new byte[count];
            int n = 0;
            while (n < count)
            {
                int r = m_socket.Receive(data, n, count - n, SocketFlags.None);
                if (r == 0)
                    return null;
                n += r;
            }
            return data;
        }

        public void Close()
        {
            try
            {
                m_socket.Shutdown(SocketShutdown.Both);
            }
            catch (SocketException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            m_socket.Close();
        }
    }
}
