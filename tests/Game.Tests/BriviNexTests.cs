/*
 * Checks the BriviNex link end to end against a loopback TcpListener: the connect, length-prefixed
 * frames that arrive packed together or split across sends, delivery only from Update and on the
 * thread that calls it, a framed send, and the close. The test drives the service through Pump,
 * which keeps calling Update until a flag or list in the Dealer shows the expected callback has
 * run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using BriviNex;
using Xunit;

namespace Game.Tests
{
    public class BriviNexTests
    {
        /// <summary>
        /// Records what the service reports; Threads keeps the managed thread id of each OnReceive
        /// call, so the test can check that delivery happens on the thread that called Update.
        /// </summary>
        private class Dealer : IBriviNexEvent
        {
            public List<byte[]> Received = new List<byte[]>();
            public List<int> Threads = new List<int>();
            public int ConnectedSid = -1;
            public bool Closed;

            public void OnReceive(int sessionID, byte[] data) { Received.Add(data); Threads.Add(Thread.CurrentThread.ManagedThreadId); }
            public void OnClose(int sessionID, string reason) { Closed = true; }
            public void OnConnect(int sessionID, object refId) { ConnectedSid = sessionID; }
            public void OnConnectFail(object refId, string reason) { }
        }

        /// <summary>
        /// Calls Update every 10 ms, at most 500 times (about five seconds), and stops as soon as
        /// done returns true. Pump never fails a test by itself; the assertions after it do.
        /// </summary>
        private static void Pump(BriviNexService service, Func<bool> done)
        {
            ArrayList stats = null;
            for (int i = 0; i < 500 && !done(); i++)
            {
                service.Update(ref stats);
                Thread.Sleep(10);
            }
        }

        [Fact]
        public void FramesAreReassembledDeliveredInUpdateAndSent()
        {
            // Port 0 lets the system choose a free port, which is then read back from
            // LocalEndpoint.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            Dealer dealer = new Dealer();
            BriviNexService service = new BriviNexService(dealer, true);
            service.Connect("127.0.0.1", port, null);
            Socket peer = listener.AcceptSocket();
            Pump(service, () => dealer.ConnectedSid >= 0);

            // Two whole frames go in one send (7 + 5 bytes). The third frame is cut after its
            // 4-byte length and first two body bytes, so the service must join and split frames
            // across separate reads.
            List<byte> two = new List<byte>(GameSession.Frame(1, 2, 3));
            two.AddRange(GameSession.Frame(4));
            peer.Send(two.ToArray());
            byte[] third = GameSession.Frame(5, 6, 7, 8, 9);
            peer.Send(third, 0, 6, SocketFlags.None);
            Thread.Sleep(50);
            Assert.Empty(dealer.Received); // nothing is delivered outside Update
            peer.Send(third, 6, third.Length - 6, SocketFlags.None);
            Pump(service, () => dealer.Received.Count >= 3);

            Assert.Equal(new byte[][] { new byte[] { 1, 2, 3 }, new byte[] { 4 }, new byte[] { 5, 6, 7, 8, 9 } }, dealer.Received);
            Assert.All(dealer.Threads, t => Assert.Equal(Thread.CurrentThread.ManagedThreadId, t));

            // SendMsg returns the framed length: 4 length bytes plus the 2-byte body gives 6.
            Assert.Equal(6, service.SendMsg(dealer.ConnectedSid, new byte[] { 42, 43 }));
            byte[] got = new byte[6];
            int n = 0;
            peer.ReceiveTimeout = 5000;
            // Receive may return fewer bytes than asked for, so the loop runs until all 6 have
            // arrived. ReceiveTimeout limits each wait to five seconds.
            while (n < 6)
                n += peer.Receive(got, n, 6 - n, SocketFlags.None);
            Assert.Equal(GameSession.Frame(42, 43), got);

            peer.Close();
            Pump(service, () => dealer.Closed);
            Assert.True(dealer.Closed);
            // Once the close has been reported, a send on the old session id returns 0.
            Assert.Equal(0, service.SendMsg(dealer.ConnectedSid, new byte[] { 1 }));
            service.Destroy();
            listener.Stop();
        }
    }
}
