/*
 * These tests drive a NetControl against a loopback TcpListener that plays the agent server.
 * StartNetControl sets the static host and port before the component is created, and it resets the
 * engine loop first, so each test starts from fresh static state. The tests advance the engine
 * with EngineLoop.Step while they poll the socket, which lets the client's work proceed between
 * reads. Frames on the wire are a 4-byte length followed by a body, and ReadFrame returns that
 * body. Each test destroys its netbase at the end.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using protocol;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class NetBaseTests
    {
        // DogsGameDefines.LAST_GAME_PORT is a short: the loopback peer takes a free port below 32768.
        private static TcpListener Listen()
        {
            System.Random random = new System.Random();
            while (true)
            {
                // Next's upper bound is exclusive, so the port lies in 20000–31999. That always
                // fits the short cast in StartNetControl; a port above 32767 would wrap negative.
                TcpListener listener = new TcpListener(IPAddress.Loopback, random.Next(20000, 32000));
                try
                {
                    // A SocketException means the port is taken, so the loop tries another random
                    // port.
                    listener.Start();
                    return listener;
                }
                catch (SocketException)
                {
                }
            }
        }

        // Net_Control as the GameStart scene holds it, pointed at a loopback port by the setting.
        private static NetControl StartNetControl(int port)
        {
            EngineLoop.Reset();
            NetControl.ServerHost = "127.0.0.1";
            NetControl.ServerPort = (short)port;
            NetControl control = new GameObject("Net_Control").AddComponent<NetControl>();
            EngineLoop.Step(0.02f);
            return control;
        }

        /// <summary>
        /// The loop gives up after 300 rounds without throwing, which is about 3 s of sleep plus 6
        /// s of game time. The assert after the call then reports the failure.
        /// </summary>
        private static void StepUntil(Func<bool> done)
        {
            for (int i = 0; i < 300 && !done(); i++)
            {
                EngineLoop.Step(0.02f);
                Thread.Sleep(10);
            }
        }

        private static byte[] ReadFrame(Socket peer)
        {
            byte[] header = ReadExactly(peer, 4);
            // The length prefix is read with BitConverter in host byte order.
            return ReadExactly(peer, BitConverter.ToInt32(header, 0));
        }

        private static byte[] ReadExactly(Socket peer, int count)
        {
            byte[] data = new byte[count];
            int n = 0;
            while (n < count)
            {
                // Waiting for Available keeps the engine stepping, so a blocking Receive runs only
                // once bytes are queued. If nothing arrives, Receive fails after the 5 s
                // ReceiveTimeout.
                StepUntil(() => peer.Available > 0);
                // Receive can return fewer bytes than asked for, so n accumulates until count is
                // reached.
                n += peer.Receive(data, n, count - n, SocketFlags.None);
            }
            return data;
        }

        [Fact]
        public void LoginSendsCredentialsAndLoginOkFillsGameData()
        {
            TcpListener listener = Listen();
            NetControl control = StartNetControl(((IPEndPoint)listener.LocalEndpoint).Port);
            NetBase netbase = control.netbase;
            netbase.m_NetConnectFor = 0;
            netbase.SetANMac_Code("device-1");
            netbase.SetANIsGuest(false);
            netbase.SetANPW("dog@example.com", "secret7");
            control.ConnectAgent();
            // AcceptSocket runs only after a connection is pending, so it returns at once.
            StepUntil(() => listener.Pending());
            Socket peer = listener.AcceptSocket();
            peer.ReceiveTimeout = 5000;

            // The expected body layout is the method id as a short, then the login name, the
            // password and the device code, in that order.
            VirtualWorld.OutStream request = new VirtualWorld.OutStream(ReadFrame(peer));
            Assert.Equal(METHODS.ID_C2AS_UserLogin, request.ReadShort());
            Assert.Equal("dog@example.com", request.ReadString());
            Assert.Equal("secret7", request.ReadString());
            Assert.Equal("device-1", request.ReadString());

            PtCntUserInfo user = new PtCntUserInfo();
            user.UserID = 4711;
            user.LoginName = "dog@example.com";
            user.PlatKey = user.RegTime = user.EMail = user.IdentityCard = string.Empty;
            user.Cash = 25;
            VirtualWorld.InStream reply = new VirtualWorld.InStream();
            reply.WriteShort(METHODS.ID_AS2C_UserLoginOK);
            METHODS.PtCntUserInfo_Write(reply, user);
            // The trailing string is the new device code, and the wait below uses its arrival in
            // m_mac_code as the sign that the reply was handled.
            reply.WriteString("device-2");
            peer.Send(GameSession.Frame(reply.GetByteStream()));
            StepUntil(() => netbase.m_mac_code == "device-2");

            Assert.Equal(4711, GameData.instance.AccountInfo.UserID);
            Assert.Equal(25, GameData.instance.AccountInfo.Cash);
            Assert.Equal(4711, control.AccountInfo.UserID);
            Assert.Equal("device-2", netbase.m_mac_code);
            Assert.False(netbase.isNetWorkInterrupt);
            peer.Close();
            listener.Stop();
            netbase.Destroy();
        }

        [Fact]
        public void RefusedConnectionSetsNetworkInterrupt()
        {
            TcpListener listener = Listen();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            // The listener is stopped as soon as its port is known, so the client connects to a
            // free port with nothing listening and is refused.
            listener.Stop();
            NetControl control = StartNetControl(port);
            control.ConnectAgent();
            StepUntil(() => control.netbase.isNetWorkInterrupt);

            Assert.True(control.netbase.isNetWorkInterrupt);
            Assert.Equal(NetState.DisConnect, control.netbase.netstate);
            control.netbase.Destroy();
        }
    }
}
