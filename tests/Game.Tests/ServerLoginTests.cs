using System;
using System.Net.Sockets;
using System.Threading;
using protocol;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class ServerLoginTests
    {
        // The game as the player starts it, its server setting pointing at a stand-in server on free
        // ports (the game port is a short in the client).
        private static GameServer.Server StartGame()
        {
            EngineLoop.Reset();
            GameServer.Server server;
            for (int port = 20000 + new System.Random().Next(12000); ; port++)
            {
                server = new GameServer.Server(port, 0);
                try
                {
                    server.Start();
                    break;
                }
                catch (SocketException)
                {
                }
            }
            NetControl.ServerHost = "127.0.0.1";
            NetControl.ServerPort = (short)server.Port;
            NetControl.WebPort = server.WebPort;
            Player.Program.Setup();
            EngineLoop.Run(3, 0.02f);
            return server;
        }

        private static void StepUntil(Func<bool> done)
        {
            for (int i = 0; i < 500 && !done(); i++)
            {
                EngineLoop.Step(0.02f);
                Thread.Sleep(5);
            }
        }

        private static void Register(GameServer.Server server, NetBase netbase, string account, string password)
        {
            netbase.m_NetConnectFor = 1;
            netbase.SetUserAccount(account, password, string.Empty);
            NetControl.instance.ConnectAgent();
            StepUntil(() => server.World.HasAccount(account));
        }

        private static void LogIn(NetBase netbase, string account, string password)
        {
            netbase.m_NetConnectFor = 0;
            netbase.SetANMac_Code("device-1");
            netbase.SetANIsGuest(false);
            netbase.SetANPW(account, password);
            NetControl.instance.ConnectAgent();
        }

        [Fact]
        public void NewAccountLogsInAndCreatesItsRoleWithTheFirstDog()
        {
            GameServer.Server server = StartGame();
            NetBase netbase = NetControl.instance.netbase;
            Register(server, netbase, "rex@example.com", "secret7");
            LogIn(netbase, "rex@example.com", "secret7");
            StepUntil(() => GameData.instance.AccountInfo.LoginName == "rex@example.com");
            Assert.True(GameData.instance.choosedog);

            netbase.CreateUserRole("Anna", 2, "", "", "", 0, 10001, "Rex", 1);
            StepUntil(() => NetControl.instance.StartCheckNI);

            Assert.False(netbase.isNetWorkInterrupt);
            Assert.Equal("Anna", GameData.instance.RoleInfo.RoleName);
            Assert.Equal(GameData.instance.AccountInfo.UserID, GameData.instance.RoleInfo.UserID);
            Assert.Single(GameData.instance.RoleInfo.DogList);
            PtCntUserDogInfo dog = (PtCntUserDogInfo)GameData.instance.RoleInfo.DogList[0];
            Assert.Equal(10001, dog.DogItemID);
            Assert.Equal("Rex", dog.NickName);
            Assert.NotEmpty(GameData.instance.RoleInfo.RoomList);
            netbase.Destroy();
            server.Stop();
        }

        [Fact]
        public void WrongPasswordGetsTheLoginFailure()
        {
            GameServer.Server server = StartGame();
            NetBase netbase = NetControl.instance.netbase;
            Register(server, netbase, "ann@example.com", "secret7");
            Assert.Equal(NetState.Connect, netbase.netstate);
            LogIn(netbase, "ann@example.com", "wrong1");
            StepUntil(() => netbase.isNetWorkInterrupt);

            Assert.True(netbase.isNetWorkInterrupt);
            Assert.Equal(NetState.DisConnect, netbase.netstate);
            Assert.NotEqual("ann@example.com", GameData.instance.AccountInfo.LoginName);
            netbase.Destroy();
            server.Stop();
        }
    }
}
