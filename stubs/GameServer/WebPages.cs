// Stand-in for the game's web pages (the .aspx pages NetControl posts its forms to): where the
// game server is, the login notice, and the password-fetch request. A small HTTP/1.1 handler on a
// TcpListener, one request per connection.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace GameServer
{
    public class WebPages
    {
        public static string Notice = "Welcome! This is the local stand-in server.";

        private readonly TcpListener m_listener;
        private readonly Server m_server;
        private volatile bool m_running;

        public WebPages(int port, Server server)
        {
            m_listener = new TcpListener(IPAddress.Loopback, port);
            m_server = server;
        }

        public int Port { get { return ((IPEndPoint)m_listener.LocalEndpoint).Port; } }

        public void Start()
        {
            m_listener.Start();
            m_running = true;
            Thread t = new Thread(AcceptLoop);
            t.IsBackground = true;
            t.Start();
        }

        public void Stop()
        {
            m_running = false;
            m_listener.Stop();
        }

        private void AcceptLoop()
        {
            while (m_running)
            {
                TcpClient client;
                try
                {
                    client = m_listener.AcceptTcpClient();
                }
                catch (SocketException)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(delegate { Serve(client); });
            }
        }

        private void Serve(TcpClient client)
        {
            try
            {
                using (client)
                {
                    NetworkStream stream = client.GetStream();
                    string head = ReadHead(stream);
                    if (head == null)
                        return;
                    string[] lines = head.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                    string[] request = lines[0].Split(' ');
                    // Only a Content-Length body is read here. A chunked request body, which every
                    // HTTP/1.1 server must accept, gets length 0 in this stub: its form comes out
                    // empty, and its bytes are never read before the answer is sent.
                    int length = 0;
                    foreach (string line in lines)
                        if (line.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase))
                            length = int.Parse(line.Substring(15).Trim());
                    byte[] body = new byte[length];
                    int n = 0;
                    while (n < length)
                    {
                        int r = stream.Read(body, n, length - n);
                        if (r == 0)
                            break;
                        n += r;
                    }
                    string path = request.Length > 1 ? request[1] : "/";
                    string answer = Answer(path, ParseForm(Encoding.UTF8.GetString(body, 0, n)));
                    string status = answer == null ? "404 Not Found" : "200 OK";
                    byte[] content = Encoding.UTF8.GetBytes(answer ?? "not found");
                    byte[] header = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Type: text/plain; charset=utf-8\r\nContent-Length: "
                        + content.Length + "\r\nConnection: close\r\n\r\n");
                    stream.Write(header, 0, header.Length);
                    stream.Write(content, 0, content.Length);
                }
            }
            catch (Exception e)
            {
                Server.Log("web: " + e.Message);
            }
        }

        private string Answer(string path, Dictionary<string, string> form)
        {
            int q = path.IndexOf('?');
            if (q >= 0)
                path = path.Substring(0, q);
            Server.Log("web " + path);
            switch (path.ToLowerInvariant())
            {
                case "/dogutilityweb/getloginaddrport.aspx":
                    return "127.0.0.1:" + m_server.Port;
                case "/dogutilityweb/getloginbroad.aspx":
                    return Notice;
                case "/gameuserabout/dogpassfetch.aspx":
                    string account;
                    form.TryGetValue("Account", out account);
                    // "1": the mail with the password was sent; any other text is shown as the error.
                    return m_server.World.HasAccount(account) ? "1" : "The account does not exist";
            }
            return null;
        }

        private static string ReadHead(NetworkStream stream)
        {
            StringBuilder sb = new StringBuilder();
            while (sb.Length < 16384)
            {
                int b = stream.ReadByte();
                if (b < 0)
                    return null;
                sb.Append((char)b);
                if (sb.Length >= 4 && sb[sb.Length - 1] == '\n' && sb[sb.Length - 2] == '\r' && sb[sb.Length - 3] == '\n' && sb[sb.Length - 4] == '\r')
                    return sb.ToString(0, sb.Length - 4);
            }
            return null;
        }

        private static Dictionary<string, string> ParseForm(string text)
        {
            Dictionary<string, string> form = new Dictionary<string, string>();
            foreach (string pair in text.Split('&'))
            {
                if (pair.Length == 0)
                    continue;
                int eq = pair.IndexOf('=');
                string key = eq < 0 ? pair : pair.Substring(0, eq);
                string value = eq < 0 ? string.Empty : pair.Substring(eq + 1);
                form[WebUtility.UrlDecode(key)] = WebUtility.UrlDecode(value);
            }
            return form;
        }
    }
}
