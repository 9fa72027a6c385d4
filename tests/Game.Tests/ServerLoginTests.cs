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
        [Fact]
        public void NewAccountLogsInAndCreatesItsRoleWithTheFirstDog()
        {
            GameServer.Server server = GameSession.StartGame();
            NetBase netbase = NetControl.instance.netbase;
            GameSession.Register(server, netbase, "rex@example.com", "secret7");
            GameSession.LogIn(netbase, "rex@example.com", "secret7");
            GameSession.StepUntil(() => GameData.instance.AccountInfo.LoginName == "rex@example.com");
            Assert.True(GameData.instance.choosedog);

            netbase.CreateUserRole("Anna", 2, "", "", "", 0, 10001, "Rex", 1);
            GameSession.StepUntil(() => NetControl.instance.StartCheckNI);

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
            GameServer.Server server = GameSession.StartGame();
            NetBase netbase = NetControl.instance.netbase;
            GameSession.Register(server, netbase, "ann@example.com", "secret7");
            Assert.Equal(NetState.Connect, netbase.netstate);
            GameSession.LogIn(netbase, "ann@example.com", "wrong1");
            GameSession.StepUntil(() => netbase.isNetWorkInterrupt);

            Assert.True(netbase.isNetWorkInterrupt);
            Assert.Equal(NetState.DisConnect, netbase.netstate);
            Assert.NotEqual("ann@example.com", GameData.instance.AccountInfo.LoginName);
            netbase.Destroy();
            server.Stop();
        }
    }
}
