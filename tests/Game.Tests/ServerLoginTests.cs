/*
 * This test starts an in-process game server and registers an account, then logs in with a wrong
 * password. The failed login shows up on the client as the network interrupt with DisConnect
 * state, and GameData does not take the account's login name. The server is stopped at the end.
 */
using System;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class ServerLoginTests
    {
        [Fact]
        public void J2_J3_ARegisteredAccountLoggingInWithAWrongPasswordGetsTheLoginFailure()
        {
            GameServer.Server server = GameSession.StartGame();
            NetBase netbase = NetControl.instance.netbase;
            GameSession.Register(server, netbase, "ann@example.com", "secret7");
            GameSession.LogIn(netbase, "ann@example.com", "wrong1");
            GameSession.StepUntil(() => netbase.isNetWorkInterrupt);

            Assert.True(netbase.isNetWorkInterrupt);
            Assert.Equal(NetState.DisConnect, netbase.netstate);
            Assert.NotEqual("ann@example.com", GameData.instance.AccountInfo.LoginName);
            GameSession.Stop(server);
        }
    }
}
