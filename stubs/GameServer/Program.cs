// Stand-in for the game's servers: the console program. It listens on 127.0.0.1, on the game port
// and the web port the client uses (the same settings: GAME_SERVER_PORT, default 18000, the
// client's DogsGameDefines.GamePort; GAME_WEB_PORT, default 80), or on the ports given. A dog's
// pregnancy lasts GAME_PREGNANCY_SECONDS (default a day), or the seconds given; a goods lives at
// most GAME_GOODS_LIFE_SECONDS (default: as its data gives), or the seconds given.
using System;
using System.Threading;

namespace GameServer
{
    public static class Program
    {
        public const string Usage = "GameServer [--port PORT] [--web-port PORT] [--pregnancy-seconds N] [--goods-life-seconds N]   (0 = any free port)";

        public static int Main(string[] args)
        {
            int port = Convert.ToInt32(Environment.GetEnvironmentVariable("GAME_SERVER_PORT") ?? DogsGameDefines.GamePort.ToString());
            int webPort = Convert.ToInt32(Environment.GetEnvironmentVariable("GAME_WEB_PORT") ?? "80");
            int pregnancy = Convert.ToInt32(Environment.GetEnvironmentVariable("GAME_PREGNANCY_SECONDS") ?? "86400");
            int goodsLife = Convert.ToInt32(Environment.GetEnvironmentVariable("GAME_GOODS_LIFE_SECONDS") ?? "0");
            for (int i = 0; i < args.Length; i++)
            {
                string value = i + 1 < args.Length ? args[i + 1] : null;
                int n;
                if (value == null || !int.TryParse(value, out n))
                {
                    Console.Error.WriteLine(Usage);
                    return 2;
                }
                switch (args[i])
                {
                    case "--port": port = n; i++; break;
                    case "--web-port": webPort = n; i++; break;
                    case "--pregnancy-seconds": pregnancy = n; i++; break;
                    case "--goods-life-seconds": goodsLife = n; i++; break;
                    default: Console.Error.WriteLine(Usage); return 2;
                }
            }
            Server server = new Server(port, webPort);
            server.World.Pregnancy = TimeSpan.FromSeconds(pregnancy);
            if (goodsLife > 0)
                server.World.GoodsLife = TimeSpan.FromSeconds(goodsLife);
            try
            {
                server.Start();
            }
            catch (System.Net.Sockets.SocketException e)
            {
                Console.Error.WriteLine("GameServer: cannot listen: " + e.Message);
                return 1;
            }
            ManualResetEvent stop = new ManualResetEvent(false);
            Console.CancelKeyPress += delegate(object sender, ConsoleCancelEventArgs e) { e.Cancel = true; stop.Set(); };
            AppDomain.CurrentDomain.ProcessExit += delegate { stop.Set(); };
            stop.WaitOne();
            server.Stop();
            return 0;
        }
    }
}
